/*
 * Truncates RALNONO_ROLE rows through a BridgeDAO, either one row by ID or a list at once. What
 * truncation does to a row is up to the bridge. The list path rejects the batch if any ID is not
 * positive, reloads the matching rows in a new AppContext, and passes them on only if the reloaded
 * count equals the input count. Errors are logged and reported as false.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using System.Linq.Expressions;

namespace RALNONO.DAO.RalnonoRole
{
    class RalnonoRoleTruncate : Inventec.Core.EntityBase
    {
        /// <summary>
        /// Built in the constructor and shared by Truncate and TruncateList.
        /// </summary>
        private BridgeDAO<RALNONO_ROLE> bridgeDAO;
        public RalnonoRoleTruncate()
            : base()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_ROLE>();
        }
        public bool Truncate(RALNONO_ROLE data)
        {
            bool result = false;
            // A null row or an ID below one returns false with no log entry.
            if (this.IsNotNull(data) && this.IsGreaterThanZero(data.ID))
            {
                result = bridgeDAO.Truncate(data.ID);
            }
            else
            {

            }
            return result;
        }
        public bool TruncateList(List<RALNONO_ROLE> listData)
        {
            bool result = false;

            try
            {
                if (this.IsNotNullOrEmpty(listData))
                {
                    List<RALNONO_ROLE> listIdNotFound = new List<RALNONO_ROLE>();
                    List<long> listId = new List<long>();
                    // Positive IDs are collected for the lookup, and any other item marks the
                    // batch as invalid.
                    foreach (RALNONO_ROLE item in listData) if (item.ID > 0)
                        {
                            listId.Add(item.ID);
                        }
                        else
                        {
                            listIdNotFound.Add(item);
                        }

                    // One bad ID stops the whole list, so none of the valid items are truncated
                    // either.
                    if (listIdNotFound.Count > 0)
                    {
                        this.Logging("Danh sach du lieu can Truncate co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.Warn);
                    }
                    else
                    {
                        using (var context = new AppContext())
                        {
                            var listRaw = context.RALNONO_ROLE.Where(o => listId.Contains(o.ID)).ToList();
                            // Comparing counts catches both rows absent from the table and
                            // repeated IDs in the input. For example, three inputs matching two
                            // stored rows leave everything in place and log both lists.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                result = bridgeDAO.TruncateListRaw(listRaw);
                            }
                            else
                            {
                                this.Logging("Danh sach du lieu truy van duoc de truncate null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), LogType.Warn);
                            }
                        }
                    }
                }
            }
            catch (DbEntityValidationException ex)
            {
                // Entity validation failures log their detailed trace in addition to the input
                // list.
                this.Logging(LogUtil.TraceDbException(ex), LogType.Error);
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
