/*
 * Sends credential data rows to BridgeDAO for deletion. Delete passes a single ID straight
 * through, while DeleteList first requires every item to have a positive ID, reloads them all in
 * one query, and hands over the loaded entities only when the reload finds exactly as many rows as
 * were passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Common.Logging;
using Inventec.Core;

namespace RALNONO.DAO.RalnonoCredentialData
{
    /// <summary>
    /// Marks RALNONO_CREDENTIAL_DATA records deleted by ID through BridgeDAO. DeleteList catches exceptions
    /// and reports failure as false.
    /// </summary>
    class RalnonoCredentialDataDelete : EntityBase
    {
        private Base.BridgeDAO<EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> bridgeDAO;

        public RalnonoCredentialDataDelete()
        {
            this.bridgeDAO = new Base.BridgeDAO<EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA>();
        }

        public bool Delete(EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA data)
        {
            bool result = false;
            // Null data or an ID of zero or below returns false without calling BridgeDAO; unlike
            // DeleteList, an exception from bridgeDAO.Delete is not caught here.
            if (this.IsNotNull(data) && this.IsGreaterThanZero(data.ID)){
                result = this.bridgeDAO.Delete(data.ID);
            }
            return result;
        }

        public bool DeleteList(List<EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> listData)
        {
            bool result = false;
            try
            {
                // A null or empty list returns false with nothing logged.
                if (this.IsNotNullOrEmpty(listData)){
                    List<EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> listIdNotFound = new List<EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA>();
                    List<Int64> listId = new List<Int64>();
                    foreach (EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA data in listData)
                    {
                        // IDs of 0 or below are gathered rather than dropped so the whole call can
                        // be refused below.
                        if (data.ID > 0)
                        {
                            listId.Add(data.ID);
                        }
                        else
                        {
                            listIdNotFound.Add(data);
                        }
                    }
                    // All or nothing, as in TruncateList.
                    if (listIdNotFound.Count > 0)
                    {
                        // Logs the offending items as a warning and returns false before any
                        // database access.
                        this.Logging("Danh sach du lieu can delete co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.WARN);
                        return result;
                    }
                    using (var dbContext = new DAO.Base.AppContext())
                    {
                        // Loads the rows by ID in a single query, since Contains on a list becomes
                        // an IN list in the SQL.
                        List<EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> listRaw = dbContext.RALNONO_CREDENTIAL_DATA.Where(o => listId.Contains(o.ID)).ToList();
                        // Refuses the whole list when any ID is absent from the table or repeats
                        // in the input: IDs 4, 4, 9 load two rows against three items, so nothing
                        // is deleted.
                        if (listRaw != null && listRaw.Count == listData.Count)
                        {
                            result = this.bridgeDAO.DeleteListRaw(listRaw);
                        }
                        else
                        {
                            this.Logging("Danh sach du lieu truy van duoc de delete null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), LogType.WARN);
                        }
                    }
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Validation failures get their entity errors written out first, since those
                // details sit in the exception's EntityValidationErrors rather than in its
                // message.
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
