/*
 * Permanently removes application roles through the bridge object, either one by positive ID or as
 * a whole list. The list path is all or nothing: it rejects input holding any ID of zero or less,
 * loads the stored rows for the IDs in one query, and hands them to the bridge only when every
 * input row matched. Errors in the list path are logged with the input and turned into false
 * instead of being thrown.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.DAO.Base;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;

namespace RALNONO.DAO.RalnonoApplicationRole
{
    class RalnonoApplicationRoleTruncate : EntityBase
    {
        private BridgeDAO<RALNONO_APPLICATION_ROLE> bridgeDAO;

        public RalnonoApplicationRoleTruncate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_APPLICATION_ROLE>();
        }

        public bool Truncate(RALNONO_APPLICATION_ROLE data)
        {
            // Short-circuit order means a null item or an ID of zero or less returns false without
            // reaching the bridge.
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && this.bridgeDAO.Truncate(data.ID);
        }

        public bool TruncateList(List<RALNONO_APPLICATION_ROLE> listData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                valid = valid && IsNotNullOrEmpty(listData);
                if (valid)
                {
                    List<RALNONO_APPLICATION_ROLE> listIdNotFound = new List<RALNONO_APPLICATION_ROLE>();
                    List<long> listId = new List<long>();
                    foreach (RALNONO_APPLICATION_ROLE data in listData)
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

                    // A single bad ID blocks the whole list, so nothing is removed and the method
                    // returns false.
                    if (listIdNotFound.Count > 0)
                    {
                        base.Logging("Danh sach du lieu can Truncate co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.Warn);
                    }
                    else
                    {
                     
                        using (var dbContext = new AppContext())
                        {
                            // TruncateList phai truncate dung danh sach mong muon.
                            // Truy van 1 lan list du lieu de truncate, neu list id truncate > so voi list id hien co trong he thong;
                            // Tra loi List<RALNONO_APPLICATION_ROLE> = null --> Khong the truncate
                            List<RALNONO_APPLICATION_ROLE> listRaw = dbContext.RALNONO_APPLICATION_ROLE.Where(o => listId.Contains(o.ID)).ToList();
                            // Comparing with the input count catches both unknown IDs and
                            // duplicates: input IDs 3, 3 and 7 load at most two rows against three
                            // inputs, so nothing is truncated.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                // The rows loaded here, not the input objects, are what the bridge
                                // receives.
                                result = this.bridgeDAO.TruncateListRaw(listRaw);
                            }
                            else
                            {
                                base.Logging("Danh sach du lieu truy van duoc de truncate null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), LogType.Warn);
                            }
                        }
                    }
                }
            }
            catch (DbEntityValidationException dbEx)
            {
                // Validation failures get a detailed trace of the entity errors before the input
                // list is logged.
                base.Logging(LogUtil.TraceDbException(dbEx), LogType.Error);
                base.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                LogSystem.Error(dbEx);
                result = false;
            }
            catch (Exception ex)
            {
                // Any other exception is logged with the input and reported as false rather than
                // rethrown, unlike the code check in RalnonoApplicationCheck.
                base.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
