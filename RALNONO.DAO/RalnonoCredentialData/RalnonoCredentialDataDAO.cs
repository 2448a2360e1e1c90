/*
 * Gives one public entry point for each operation on RALNONO_CREDENTIAL_DATA records and hands
 * each call to a worker fetched through Worker.Get. Create, update, delete and truncate workers
 * handle writes, a get worker handles reads, and a check worker handles lock and duplicate-key
 * tests. Each public method first stores its traced arguments in base.Input. It then calls the
 * worker and writes an in/out log through base.LogInOut when the call fails. Writes and lookups
 * turn exceptions into false, null or an empty collection, while IsUnLock and ExistsCode log the
 * exception and rethrow it.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using Inventec.Common.Repository;
using System;
using System.Collections.Generic;
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.DAO.RalnonoCredentialData
{
    public class RalnonoCredentialDataDAO : EntityBase
    {
        /// <summary>
        /// Each worker property calls Worker.Get every time it is read, because this class keeps no
        /// worker in a field. The cast narrows the returned value to the concrete worker type.
        /// </summary>
        private RalnonoCredentialDataCreate CreateWorker
        {
            get
            {
                return (RalnonoCredentialDataCreate)Worker.Get<RalnonoCredentialDataCreate>();
            }
        }
        private RalnonoCredentialDataUpdate UpdateWorker
        {
            get
            {
                return (RalnonoCredentialDataUpdate)Worker.Get<RalnonoCredentialDataUpdate>();
            }
        }
        private RalnonoCredentialDataDelete DeleteWorker
        {
            get
            {
                return (RalnonoCredentialDataDelete)Worker.Get<RalnonoCredentialDataDelete>();
            }
        }
        private RalnonoCredentialDataTruncate TruncateWorker
        {
            get
            {
                return (RalnonoCredentialDataTruncate)Worker.Get<RalnonoCredentialDataTruncate>();
            }
        }
        private RalnonoCredentialDataGet GetWorker
        {
            get
            {
                return (RalnonoCredentialDataGet)Worker.Get<RalnonoCredentialDataGet>();
            }
        }
        private RalnonoCredentialDataCheck CheckWorker
        {
            get
            {
                return (RalnonoCredentialDataCheck)Worker.Get<RalnonoCredentialDataCheck>();
            }
        }
        /// <summary>
        /// Input tracing has its own try block, so if serialising data for the log fails, the error
        /// is only logged and the create still runs.
        /// </summary>
        public bool Create(RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA data)
        {
            bool result = false;
            try
            {
                base.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                // An exception from the worker is logged and reported as false, so callers see a
                // thrown create and an unsuccessful one the same way.
                result = CreateWorker.Create(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            // The in/out log is written only on failure, and it carries the final result together
            // with the input that produced it.
            if (!result)
            {
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            }
            return result;
        }

        /// <summary>
        /// Same pattern as Create, but for a whole list in one worker call. The result is the
        /// worker's single boolean for the list, not an outcome for each item.
        /// </summary>
        public bool CreateList(List<RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> listData)
        {
            bool result = false;
            try
            {
                base.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                result = CreateWorker.CreateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            if(!result)
            {
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            }
            return result;
        }

        /// <summary>
        /// Update uses the same sequence as Create (trace the input, call the worker, log on
        /// failure) and delegates to the update worker.
        /// </summary>
        public bool Update(RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA data)
        {
            bool result = false;
            try
            {
                base.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                result = UpdateWorker.Update(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            if(!result)
            {
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            }
            return result;
        }

        /// <summary>
        /// Same sequence for a list of records, with one boolean result for the whole batch.
        /// </summary>
        public bool UpdateList(List<RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> listData)
        {
            bool result = false;
            try
            {
                base.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                result = UpdateWorker.UpdateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            if(!result)
            {
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            }
            return result;
        }

        /// <summary>
        /// Delete uses the same sequence and delegates to the delete worker. An exception becomes
        /// false, and the input is logged.
        /// </summary>
        public bool Delete(RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA data)
        {
            bool result = false;
            try
            {
                base.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                result = DeleteWorker.Delete(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            if(!result)
            {
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            }
            return result;
        }

        /// <summary>
        /// Same sequence for deleting a list in one worker call.
        /// </summary>
        public bool DeleteList(List<RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> listData)
        {
            bool result = false;
            try
            {
                base.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                result = DeleteWorker.DeleteList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            if(!result)
            {
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            }
            return result;
        }

        /// <summary>
        /// Truncate and TruncateList use the same sequence. What truncating a record does is
        /// decided entirely by the truncate worker.
        /// </summary>
        public bool Truncate(RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA data)
        {
            bool result = false;
            try
            {
                base.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                result = TruncateWorker.Truncate(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            if (!result)
            {
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            }
            return result;
        }

        /// <summary>
        /// Same sequence for a list handed to the truncate worker in one call.
        /// </summary>
        public bool TruncateList(List<RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> listData)
        {
            bool result = false;
            try
            {
                base.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                result = TruncateWorker.TruncateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            if (!result)
            {
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            }
            return result;
        }

        /// <summary>
        /// param must not be null, because the catch block sets param.HasException and the check
        /// after it reads the flag.
        /// </summary>
        public List<RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> Get(RalnonoCredentialDataSO search, Inventec.Core.CommonParam param)
        {
            List<RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> result = new List<RALNONO_CREDENTIAL_DATA>();
            try
            {
                base.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => param), param) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            
            try
            {
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // A failed read is flagged on the shared CommonParam, so the caller can tell a
                // failed query from an empty result. Because the worker's assignment never
                // happened, the list returned here is the one created at the start, cleared.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            // The flag is tested no matter what set it, so the in/out log is also written if
            // HasException was already true when param came in.
            if(param.HasException)
            {
                base.LogInOut();
            }
            return result;
        }

        /// <summary>
        /// Returns null on exception and writes the in/out log only in that case. A null returned
        /// by the worker without an exception is passed through with no log.
        /// </summary>
        public RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA GetById(long id, RalnonoCredentialDataSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA result = null;
            try
            {
                base.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                result = GetWorker.GetById(id, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
                base.LogInOut();
            }
            return result;
        }

        /// <summary>
        /// A lock check has no neutral value to fall back on, so an exception is logged and
        /// rethrown instead of becoming a false that a caller would read as a real answer.
        /// </summary>
        public bool IsUnLock(long id)
        {
            try
            {
                base.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => id), id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                return CheckWorker.IsUnLock(id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                base.LogInOut();
                throw;
            }
        }

        /// <summary>
        /// Same handling as GetById, looking the record up by code instead of id: null and an
        /// in/out log on exception.
        /// </summary>
        public RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA GetByCode(string code, RalnonoCredentialDataSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA result = null;
            try
            {
                base.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                result = GetWorker.GetByCode(code, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
                base.LogInOut();
            }
            return result;
        }

        /// <summary>
        /// On exception, the empty dictionary created at the start is cleared and returned. Unlike
        /// Get, this method does not set param.HasException, so the caller sees only an empty
        /// dictionary.
        /// </summary>
        public Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> GetDicByCode(RalnonoCredentialDataSO search, Inventec.Core.CommonParam param)
        {
            Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_CREDENTIAL_DATA> result = new Dictionary<string, RALNONO_CREDENTIAL_DATA>();
            try
            {
                base.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => param), param) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                result = GetWorker.GetDicByCode(search, param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result.Clear();
                base.LogInOut();
            }
            return result;
        }

        /// <summary>
        /// Like IsUnLock, errors are rethrown after logging. Before rethrowing, the check worker
        /// has already logged the code and id it was given, so a failure is traced at both levels.
        /// </summary>
        public bool ExistsCode(string code, long? id)
        {
            try
            {
                base.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                return CheckWorker.ExistsCode(code, id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                base.LogInOut();
                throw;
            }
        }
    }
}
