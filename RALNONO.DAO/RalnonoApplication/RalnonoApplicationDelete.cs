/*
 * Deletes RALNONO_APPLICATION records through a BridgeDAO, either one record by ID or a whole
 * list. The list path first splits the input into positive IDs and entries with an ID of 0 or
 * less, and refuses the whole batch if any bad entry exists. It then reloads the rows by ID in a
 * fresh AppContext and deletes only when the reloaded count equals the input count. The list path
 * logs failures and returns false instead of throwing.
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
    class RalnonoApplicationDelete : EntityBase
    {
        private BridgeDAO<RALNONO_APPLICATION> bridgeDAO;

        public RalnonoApplicationDelete()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_APPLICATION>();
        }

        public bool Delete(RALNONO_APPLICATION data)
        {
            // The checks run left to right with &&, so bridgeDAO.Delete is reached only when both
            // checks pass.
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && this.bridgeDAO.Delete(data.ID);
        }

        public bool DeleteList(List<RALNONO_APPLICATION> listData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                valid = valid && IsNotNullOrEmpty(listData);
                if (valid)
                {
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
                    // A single entry with an ID of 0 or less blocks the entire batch: it is only
                    // logged as a warning and result stays false.
                    if (listIdNotFound.Count > 0)
                    {
                        Logging("Danh sach du lieu can delete co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.Warn);
                    }
                    else
                    {
                        using (AppContext ctx = new AppContext())
                        {
                            List<RALNONO_APPLICATION> listRaw = ctx.RALNONO_APPLICATION.Where(o => listId.Contains(o.ID)).ToList();
                            // The count match guards against missing rows: an input of 3 records
                            // where only 2 IDs exist gives listRaw.Count 2 != 3, so nothing is
                            // deleted. Duplicate IDs also fail here, since Contains returns each
                            // row once, e.g. input [5, 5] loads 1 row against 2 entries.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                // The freshly loaded entities are deleted, not the caller's
                                // objects.
                                result = bridgeDAO.DeleteListRaw(listRaw);
                            }
                            else
                            {
                                Logging("Danh sach du lieu truy van duoc de delete null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), LogType.Warn);
                            }
                        }
                    }
                }
            }

            catch (System.Data.Entity.Validation.DbEntityValidationException dbex)
            {
                // For validation failures, the per-entity error details are logged in addition to
                // the input list.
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
