/*
 * Removes role-author rows, either one at a time by ID or as a batch. The single path checks the
 * entity and its ID, then hands the ID to the shared bridge object. The batch path first requires
 * every ID to be positive, then reloads the matching rows in a fresh context and passes them on
 * only when the reloaded count equals the input count. Batch failures are logged and reported as
 * false rather than thrown.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoRoleAuthor
{
    class RalnonoRoleAuthorDelete : EntityBase
    {
        /// <summary>
        /// Created once in the constructor, so every call on this instance goes through the same
        /// bridge object.
        /// </summary>
        private BridgeDAO<RALNONO_ROLE_AUTHOR> bridgeDAO;

        public RalnonoRoleAuthorDelete()
            : base()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_ROLE_AUTHOR>();
        }

        public bool Delete(RALNONO_ROLE_AUTHOR data)
        {
            // The order of the checks matters: a null data would make data.ID throw, so the null
            // check comes first. The bridge is reached only when both checks pass.
            return this.IsNotNull(data)
                && this.IsGreaterThanZero(data.ID)
                && this.bridgeDAO.Delete(data.ID);
        }

        public bool DeleteList(List<RALNONO_ROLE_AUTHOR> listData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                valid = valid && IsNotNullOrEmpty(listData);
                if (valid)
                {
                    List<RALNONO_ROLE_AUTHOR> listIdNotFound = new List<RALNONO_ROLE_AUTHOR>();
                    List<long> listId = new List<long>();
                    // Positive IDs are collected for the query. Anything zero or negative is kept
                    // aside for logging.
                    foreach (RALNONO_ROLE_AUTHOR item in listData)
                    {
                        if (item.ID > 0)
                        {
                            listId.Add(item.ID);
                        }
                        else
                        {
                            listIdNotFound.Add(item);
                        }
                    }

                    // A single bad ID aborts the whole batch, and nothing is deleted.
                    if (listIdNotFound.Count > 0)
                    {
                        this.Logging("Danh sach du lieu can delete co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.Error);
                    }
                    else
                    {
                        using (var ctx = new AppContext())
                        {
                            var listRaw = ctx.RALNONO_ROLE_AUTHOR.Where(o => listId.Contains(o.ID)).ToList();
                            // With three inputs where one ID is missing from the table, only two
                            // rows come back, so nothing is deleted. Duplicate IDs in the input
                            // fail here too, because Contains matches each stored row only once.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                result = this.bridgeDAO.DeleteListRaw(listRaw);
                            }
                            else
                            {
                                this.Logging("Danh sach du lieu truy van duoc de delete null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." 
                                    + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData)
                                    + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), LogType.Error);
                            }
                        }
                    }
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
            {
                // Validation failures log the detailed database trace and the input before the
                // exception itself. The result stays false.
                this.Logging(LogUtil.TraceDbException(dbEx), LogType.Error);
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                LogSystem.Error(dbEx);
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
