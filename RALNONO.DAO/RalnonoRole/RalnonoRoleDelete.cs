/*
 * Deletes RALNONO_ROLE rows through a BridgeDAO, either one row by ID or a whole list. The list
 * path first checks that every ID is positive. It then reloads the rows in a fresh AppContext and
 * passes them to the bridge only when the reloaded count equals the input count. Every failure
 * path logs and returns false instead of throwing.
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
    class RalnonoRoleDelete : Inventec.Core.EntityBase
    {
        /// <summary>
        /// Created once in the constructor and used by both delete methods.
        /// </summary>
        private BridgeDAO<RALNONO_ROLE> bridgeDAO;
        public RalnonoRoleDelete()
            : base()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_ROLE>();
        }
        public bool Delete(RALNONO_ROLE data)
        {
            bool result = false;
            // A null row or an ID of zero or less skips the bridge call, so the method returns
            // false without logging anything.
            if (this.IsNotNull(data) && this.IsGreaterThanZero(data.ID))
            {
                result = bridgeDAO.Delete(data.ID);
            }
            else
            {

            }
            return result;
        }
        public bool DeleteList(List<RALNONO_ROLE> listData)
        {
            bool result = false;

            try
            {
                if (this.IsNotNullOrEmpty(listData))
                {
                    List<RALNONO_ROLE> listIdNotFound = new List<RALNONO_ROLE>();
                    List<long> listId = new List<long>();
                    // Splits the input: positive IDs go to listId, and every other item goes to
                    // listIdNotFound.
                    foreach (RALNONO_ROLE item in listData) if (item.ID > 0)
                        {
                            listId.Add(item.ID);
                        }
                        else
                        {
                            listIdNotFound.Add(item);
                        }

                    // A single non-positive ID rejects the whole batch, so nothing is deleted.
                    if (listIdNotFound.Count > 0)
                    {
                        this.Logging("Danh sach du lieu can delete co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.Warn);
                    }
                    else
                    {
                        using (var context = new AppContext())
                        {
                            var listRaw = context.RALNONO_ROLE.Where(o => listId.Contains(o.ID)).ToList();
                            // Missing rows or repeated IDs break the match. For example, input IDs
                            // [5, 5] load one row against two inputs, so nothing is deleted and
                            // the warning logs both lists.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                result = bridgeDAO.DeleteListRaw(listRaw);
                            }
                            else
                            {
                                this.Logging("Danh sach du lieu truy van duoc de delete null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), LogType.Warn);
                            }
                        }
                    }
                }
            }
            catch (DbEntityValidationException ex)
            {
                // Validation failures log their detailed trace before the input list dump shared
                // with the general catch.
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
