/*
 * Removes credential data records by ID through a generic BridgeDAO. Truncate checks one record
 * and its ID before passing the ID to the bridge. TruncateList checks every ID, then reloads the
 * matching rows with a new AppContext. It hands the loaded entities to the bridge only when their
 * number equals the input count, so the bridge is called for the whole list or not at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Common.Logging;
using Inventec.Core;

namespace RALNONO.DAO.RalnonoCredentialData
{
    /// <summary>
    /// Deletes RALNONO_CREDENTIAL_DATA records by ID through BridgeDAO. TruncateList catches exceptions
    /// and reports failure as false.
    /// </summary>
    class RalnonoCredentialDataTruncate : EntityBase
    {
        /// <summary>
        /// One bridge instance is created per object in the constructor and is used by both
        /// methods.
        /// </summary>
        private Base.BridgeDAO<EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> bridgeDAO;

        public RalnonoCredentialDataTruncate()
        {
            this.bridgeDAO = new Base.BridgeDAO<EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA>();
        }

        public bool Truncate(EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA data)
        {
            bool result = false;
            // Returns false without calling the bridge when data is null or its ID fails the
            // check. Unlike TruncateList, exceptions thrown by the bridge are not caught here.
            if (this.IsNotNull(data) && this.IsGreaterThanZero(data.ID)){
                result = this.bridgeDAO.Truncate(data.ID);
            }
            return result;
        }

        public bool TruncateList(List<EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> listData)
        {
            bool result = false;
            try
            {
                if (this.IsNotNullOrEmpty(listData)){
                    List<EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> listIdNotFound = new List<EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA>();
                    List<Int64> listId = new List<Int64>();
                    foreach (EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA data in listData)
                    {
                        // IDs of zero or below are collected rather than skipped, because a single
                        // bad record cancels the whole batch below.
                        if (data.ID > 0)
                        {
                            listId.Add(data.ID);
                        }
                        else
                        {
                            listIdNotFound.Add(data);
                        }
                    }
                    if (listIdNotFound.Count > 0)
                    {
                        this.Logging("Danh sach du lieu can Truncate co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.WARN);
                        // Returns false before any database access, so nothing is deleted, not
                        // even the records with valid IDs.
                        return result;
                    }
                    using (var dbContext = new DAO.Base.AppContext())
                    {
                        // Rows are reloaded so that the bridge receives entities read from the
                        // database rather than the caller's objects.
                        List<EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> listRaw = dbContext.RALNONO_CREDENTIAL_DATA.Where(o => listId.Contains(o.ID)).ToList();
                        // This count check catches both missing rows and duplicate input. Three
                        // inputs where one ID no longer exists load only two rows. Inputs with IDs
                        // 5, 5, 7 also load only two. In both cases nothing is deleted and false
                        // is returned.
                        if (listRaw != null && listRaw.Count == listData.Count)
                        {
                            result = this.bridgeDAO.TruncateListRaw(listRaw);
                        }
                        else
                        {
                            this.Logging("Danh sach du lieu truy van duoc de truncate null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), LogType.WARN);
                        }
                    }
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Validation failures have their details logged through TraceDbException before
                // the input list is dumped. This catch must stay above the general Exception
                // catch, because C# requires the more specific type first.
                this.Logging(LogUtil.TraceDbException(ex), LogType.ERROR);
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.ERROR);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.ERROR);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
