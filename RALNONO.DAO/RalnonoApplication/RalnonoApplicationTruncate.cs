/*
 * Sends a single record's ID to BridgeDAO.Truncate once the null and ID checks pass. TruncateList
 * treats the batch as all-or-nothing: any entry with an ID of 0 or less stops it. Otherwise the
 * rows are reloaded by ID in a new AppContext, and TruncateListRaw runs only when every input
 * entry was found. Any exception in the list path is logged together with the input and reported
 * as false.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoApplication
{
    /// <summary>
    /// Permanent removal counterpart to RalnonoApplicationDelete, with the same validation rules.
    /// </summary>
    class RalnonoApplicationTruncate : EntityBase
    {
        private BridgeDAO<RALNONO_APPLICATION> bridgeDAO;

        public RalnonoApplicationTruncate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_APPLICATION>();
        }

        public bool Truncate(RALNONO_APPLICATION data)
        {
            // Because of &&, bridgeDAO.Truncate is called only after both checks succeed.
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && this.bridgeDAO.Truncate(data.ID);
        }

        public bool TruncateList(List<RALNONO_APPLICATION> listData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                valid = valid && IsNotNullOrEmpty(listData);
                if (valid)
                {
                    // Collects the entries whose ID is 0 or negative, so they can be logged
                    // together.
                    List<RALNONO_APPLICATION> listIdNotFound = new List<RALNONO_APPLICATION>();
                    List<long> listId = new List<long>();
                    foreach (var data in listData)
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
                    // One invalid entry is enough to skip the whole batch; it is logged as a
                    // warning and false is returned.
                    if (listIdNotFound.Count > 0)
                    {
                        Logging("Danh sach du lieu can Truncate co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.Warn);
                    }
                    else
                    {
                        using (AppContext ctx = new AppContext())
                        {
                            List<RALNONO_APPLICATION> listRaw = ctx.RALNONO_APPLICATION.Where(o => listId.Contains(o.ID)).ToList();
                            // The reloaded rows must match the input one for one. For example, 4
                            // inputs with one unknown ID give 3 rows, so nothing is truncated.
                            // Repeated IDs in the input also cause a mismatch, because each row is
                            // loaded once.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                // Truncation works on the entities just loaded from this context,
                                // not on the caller's instances.
                                result = bridgeDAO.TruncateListRaw(listRaw);
                            }
                            else
                            {
                                Logging("Danh sach du lieu truy van duoc de truncate null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), LogType.Warn);
                            }
                        }
                    }
                }
            }

            catch (System.Data.Entity.Validation.DbEntityValidationException dbex)
            {
                // Entity validation errors are expanded into the log before the input list is
                // traced.
                Logging(Inventec.Common.Logging.LogUtil.TraceDbException(dbex), LogType.Error);
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(dbex);
                result = false;
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
