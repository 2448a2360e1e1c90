/*
 * Deletes RALNONO_USER rows in one of two ways. A single row is removed by ID through
 * BridgeDAO.Truncate. A list is first checked and reloaded from the database, and then
 * BridgeDAO.TruncateListRaw removes it. Truncate does no exception handling of its own, while
 * TruncateList logs failures and returns false.
 */
using RALNONO.DAO.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;

namespace RALNONO.DAO.RalnonoUser
{
    /// <summary>
    /// Permanently deletes RALNONO_USER rows through BridgeDAO; nothing is removed unless every input
    /// id is valid and exists.
    /// </summary>
    class RalnonoUserTruncate : EntityBase
    {
        /// <summary>
        /// One BridgeDAO per instance, created in the constructor and used by both methods.
        /// </summary>
        private BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_USER> bridgeDAO;

        public RalnonoUserTruncate()
        {
            bridgeDAO = new BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_USER>();
        }

        public bool Truncate(RALNONO.EFMODEL.DataModels.RALNONO_USER data)
        {
            // The checks short-circuit, so a null row or an ID of zero or less returns false
            // without reaching the bridge.
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && bridgeDAO.Truncate(data.ID);
        }

        public bool TruncateList(List<RALNONO.EFMODEL.DataModels.RALNONO_USER> listData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                valid = valid && IsNotNullOrEmpty(listData);
                if (valid)
                {
                    var listIdNotFound = new List<RALNONO.EFMODEL.DataModels.RALNONO_USER>();
                    var listId = new List<Int64>();
                    // Rows are split by ID: positive IDs are collected for the lookup, and the
                    // rest are kept only for the warning log.
                    foreach (var item in listData)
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

                    // A single non-positive ID aborts the whole list with a warning and a false
                    // result, before any database access.
                    if (listIdNotFound.Count > 0)
                    {
                        this.Logging("Danh sach du lieu can Truncate co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), Inventec.Core.EntityBase.LogType.Warning);
                    }
                    else
                    {
                        using (var context = new AppContext())
                        {
                            // The rows handed to TruncateListRaw are the ones loaded by this
                            // context, not the caller's objects.
                            var listRaw = context.RALNONO_USER.Where(o => listId.Contains(o.ID)).ToList();
                            // The counts must match exactly. With three inputs of which one ID is
                            // missing, two rows load and nothing is deleted. An ID listed twice
                            // also loads only once, so that list is refused too.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                result = this.bridgeDAO.TruncateListRaw(listRaw);
                            }
                            else
                            {
                                this.Logging("Danh sach du lieu truy van duoc de truncate null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), Inventec.Core.EntityBase.LogType.Warning);
                            }
                        }
                    }
                }
            }
            catch (DbEntityValidationException ex)
            {
                // Validation failures are logged with their entity validation details before the
                // input list is logged.
                this.Logging(LogUtil.TraceDbException(ex), Inventec.Core.EntityBase.LogType.Error);
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
