/*
 * Deletes application-role rows, either one by ID or as a validated batch, through a shared
 * BridgeDAO created with each instance. The batch path first checks that every item has a positive
 * ID and then reloads the matching rows in a fresh AppContext. It hands the reloaded rows to the
 * bridge only when their number equals the input count, so it deletes the whole batch or none of
 * it. Failures are logged and reported as false rather than thrown.
 */
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;

namespace RALNONO.DAO.RalnonoApplicationRole
{
    internal class RalnonoApplicationRoleDelete : Inventec.Core.EntityBase
    {
        private RALNONO.DAO.Base.BridgeDAO<RALNONO_APPLICATION_ROLE> bridgeDAO;
        public RalnonoApplicationRoleDelete()
        {
            bridgeDAO = new RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE>();
        }
        /// <summary>
        /// The checks run left to right and stop at the first false, so data.ID is only read after
        /// IsNotNull passes, and the bridge receives just the ID, not the entity.
        /// </summary>
        public bool Delete(RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE data)
        {
            return IsNotNull(data)
                && IsGreaterThanZero(data.ID)
                && bridgeDAO.Delete(data.ID);
        }
        public bool DeleteList(List<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE> listData)
        {
            // Stays false for a null or empty list, a rejected batch, a count mismatch or any
            // caught exception.
            bool result = false;
            try
            {
                if (IsNotNullOrEmpty(listData))
                {
                    List<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE> listIdNotFound = new List<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE>();
                    List<long> listId = new List<long>();
                    foreach (RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE data in listData)
                    {
                        if (data.ID > 0)
                        {
                            listId.Add(data.ID);
                        }
                        else
                        {
                            listIdNotFound.Add(data);
                        }
                    }

                    // One non-positive ID rejects the whole batch before any database access. For
                    // example, IDs {5, 0, 7} put the item with ID 0 here, log it, and return
                    // false.
                    if (listIdNotFound.Count > 0)
                    {
                        Logging("Danh sach du lieu can delete co ton tai id <= 0." + Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), Inventec.Core.EntityBase.LogType.Warn);
                        return result;
                    }

                    using (RALNONO.DAO.Base.AppContext context = new RALNONO.DAO.Base.AppContext())
                    {
                        // All rows are loaded in one query filtered by the collected IDs. The
                        // entities come from this context, which stays open while the bridge
                        // deletes them.
                        List<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE> listRaw = context.RALNONO_APPLICATION_ROLE.Where(o => listId.Contains(o.ID)).ToList();
                        // When each ID matches one row, a missing row or an ID listed twice makes
                        // the counts differ. For example, 3 inputs with only 2 rows found are
                        // logged and nothing is deleted.
                        if (listRaw != null && listRaw.Count == listData.Count)
                        {
                            result = bridgeDAO.DeleteListRaw(listRaw);
                        }
                        else
                        {
                            Logging("Danh sach du lieu truy van duoc de delete null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), Inventec.Core.EntityBase.LogType.Warn);
                        }
                    }
                }
            }
            catch (DbEntityValidationException dbEx)
            {
                Logging(LogUtil.TraceDbException(dbEx), Inventec.Core.EntityBase.LogType.Error);
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), Inventec.Core.EntityBase.LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(dbEx);
                result = false;
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), Inventec.Core.EntityBase.LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
