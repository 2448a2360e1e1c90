/*
 * Removes role-base records through a generic bridge, either one at a time by ID or as a batch
 * that is checked and then reloaded from the database. The single path validates the entity and
 * its ID, then hands the ID to the bridge. The batch path collects the IDs and stops if any ID is
 * not positive. It then loads the matching rows in a fresh context and passes them on only when
 * the row count equals the input count. Failures are logged and reported as false rather than
 * thrown.
 */
using RALNONO.DAO.Base;
using Inventec.Common.Logging;
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Core;

namespace RALNONO.DAO.RalnonoRoleBase
{
    class RalnonoRoleBaseTruncate : EntityBase
    {
        BridgeDAO<RALNONO_ROLE_BASE> bridgeDAO;

        public RalnonoRoleBaseTruncate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_ROLE_BASE>();
        }

        public bool Truncate(RALNONO_ROLE_BASE data)
        {
            // The checks short-circuit in order, so a null entity or an ID of zero or below
            // returns false without reaching the bridge.
            return IsNotNull(data)
                && IsGreaterThanZero(data.ID)
                && this.bridgeDAO.Truncate(data.ID);
        }

        public bool TruncateList(List<RALNONO_ROLE_BASE> listData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                valid = valid && IsNotNullOrEmpty(listData);
                if (valid)
                {
                    List<RALNONO_ROLE_BASE> listIdNotFound = new List<RALNONO_ROLE_BASE>();
                    List<long> listId = new List<long>();
                    // Splits the input: positive IDs are kept for the query, and the rest are
                    // gathered for the warning below.
                    foreach (RALNONO_ROLE_BASE data in listData)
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

                    // A single bad ID rejects the whole batch, so result stays false and nothing
                    // is sent to the bridge.
                    if (listIdNotFound.Count > 0)
                    {
                        Logging("Danh sach du lieu can Truncate co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.Warn);
                    }
                    else
                    {
                        using (RALNONO.DAO.Base.AppContext context = new RALNONO.DAO.Base.AppContext())
                        {
                            List<RALNONO_ROLE_BASE> listRaw = context.RALNONO_ROLE_BASE.Where(o => listId.Contains(o.ID)).ToList();
                            // Catches missing rows and repeated IDs: an input of two items that
                            // both have ID 5 loads one row, so 1 ≠ 2 and the batch is only logged.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                result = this.bridgeDAO.TruncateListRaw(listRaw);
                            }
                            else
                            {
                                Logging("Danh sach du lieu truy van duoc de truncate null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), LogType.Warn);
                            }
                        }
                    }
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
            {
                Logging(Inventec.Common.Logging.LogUtil.TraceDbException(dbEx), LogType.Error);
                Logging(Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(dbEx);
                result = false;
            }
            catch (Exception ex)
            {
                Logging(Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
