/*
 * Puts a set of per-operation workers for RALNONO_ROLE records behind one class that records each
 * call's input and absorbs most failures. Each public method first stores a traced text of its
 * arguments in Input. It then hands the work to a worker fetched from Worker by type, and turns
 * exceptions into false, an empty collection or null. Write methods call LogInOut with the result
 * and input only when the outcome is false, and read methods call it after a failure. IsUnLock and
 * ExistsCode log and then rethrow, so only those two let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using Inventec.Common.Repository;
using Inventec.Common.Logging;
using Inventec.Core;
using RALNONO.EFMODEL.DataModels;
using RALNONO.DAO.StagingObject;

namespace RALNONO.DAO.RalnonoRole
{
    public class RalnonoRoleDAO : EntityBase
    {
        /// <summary>
        /// Each access fetches the worker by type and casts it. Every use sits inside a method's
        /// second try block, so a failed fetch or cast is caught and handled like a failed
        /// operation.
        /// </summary>
        private RalnonoRoleCreate CreateWorker { get { return (RalnonoRoleCreate)Worker.Get<RalnonoRoleCreate>(); } }
        private RalnonoRoleUpdate UpdateWorker { get { return (RalnonoRoleUpdate)Worker.Get<RalnonoRoleUpdate>(); } }
        private RalnonoRoleDelete DeleteWorker { get { return (RalnonoRoleDelete)Worker.Get<RalnonoRoleDelete>(); } }
        private RalnonoRoleTruncate TruncateWorker { get { return (RalnonoRoleTruncate)Worker.Get<RalnonoRoleTruncate>(); } }
        private RalnonoRoleGet GetWorker { get { return (RalnonoRoleGet)Worker.Get<RalnonoRoleGet>(); } }
        private RalnonoRoleCheck CheckWorker { get { return (RalnonoRoleCheck)Worker.Get<RalnonoRoleCheck>(); } }

        /// <summary>
        /// Returns false, not an exception, when the worker reports failure or throws.
        /// </summary>
        public bool Create(RALNONO_ROLE data)
        {
            bool result = false;
            // Tracing has its own try so a failure while building the trace text cannot stop the
            // write. In that case Input keeps the value from the previous call on this instance.
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                result = CreateWorker.Create(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Resets explicitly so an exception always ends as false, whatever result held
                // before.
                result = false;
            }
            // Both worker-reported false and a caught exception reach this line, so either way the
            // log carries the result and the full input. A successful write logs nothing here.
            if (!result)
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            return result;
        }

        /// <summary>
        /// Same flow as Create, but the whole list is traced and passed to the worker in one call.
        /// The single bool covers the list as a whole, so it says nothing about which items failed.
        /// </summary>
        public bool CreateList(List<RALNONO_ROLE> listData)
        {
            bool result = false;
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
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
            if (!result)
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            return result;
        }

        /// <summary>
        /// Same flow as Create, delegating to the update worker.
        /// </summary>
        public bool Update(RALNONO_ROLE data)
        {
            bool result = false;
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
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
            if (!result)
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            return result;
        }

        /// <summary>
        /// List form of Update. One bool is returned for the whole list.
        /// </summary>
        public bool UpdateList(List<RALNONO_ROLE> listData)
        {
            bool result = false;
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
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
            if (!result)
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            return result;
        }

        /// <summary>
        /// Same flow as Create, delegating to the delete worker.
        /// </summary>
        public bool Delete(RALNONO_ROLE data)
        {
            bool result = false;
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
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
            if (!result)
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            return result;
        }

        /// <summary>
        /// List form of Delete. One bool is returned for the whole list.
        /// </summary>
        public bool DeleteList(List<RALNONO_ROLE> listData)
        {
            bool result = false;
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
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
            if (!result)
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            return result;
        }

        /// <summary>
        /// Takes a single record like Delete, but delegates to the truncate worker.
        /// </summary>
        public bool Truncate(RALNONO_ROLE data)
        {
            bool result = false;
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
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
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            return result;
        }

        /// <summary>
        /// List form of Truncate. One bool is returned for the whole list.
        /// </summary>
        public bool TruncateList(List<RALNONO_ROLE> listData)
        {
            bool result = false;
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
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
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            return result;
        }

        /// <summary>
        /// Returns an empty list on failure and records the failure in param.HasException, so
        /// callers check the flag rather than the list.
        /// </summary>
        public List<RALNONO_ROLE> Get(RalnonoRoleSO search, CommonParam param)
        {
            // This fresh list is what is returned after an exception, because the assignment in
            // the try never completes.
            List<RALNONO_ROLE> result = new List<RALNONO_ROLE>();
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => param), param) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search);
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
                // Setting the flag in the catch makes the check below log this failure.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            // Tests the flag rather than a local, so logging happens whenever HasException is true
            // after the call, however it got set.
            if (param.HasException)
                LogInOut();
            return result;
        }

        /// <summary>
        /// Returns null both when the worker returns null and after an exception, so the return
        /// value alone does not tell the two apart.
        /// </summary>
        public RALNONO_ROLE GetById(long id, RalnonoRoleSO search)
        {
            RALNONO_ROLE result = null;
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search);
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
                // Logs only on exception. A null from the worker is returned without logging.
                LogInOut();
            }
            return result;
        }

        /// <summary>
        /// Unlike the lookups, this method lets failures reach the caller, so callers must handle
        /// exceptions.
        /// </summary>
        public bool IsUnLock(long id)
        {
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => id), id);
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
                LogInOut();
                // The bare throw rethrows the caught exception with its original stack trace after
                // logging.
                throw;
            }
        }

        /// <summary>
        /// Same contract as GetById: null on failure or when nothing is returned, keyed by code
        /// instead of id.
        /// </summary>
        public RALNONO_ROLE GetByCode(string code, RalnonoRoleSO search)
        {
            RALNONO_ROLE result = null;
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search);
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
                LogInOut();
            }
            return result;
        }

        /// <summary>
        /// Unlike Get, a failure here does not set param.HasException. An empty dictionary is then
        /// the only sign of failure besides the log.
        /// </summary>
        public Dictionary<string, RALNONO_ROLE> GetDicByCode(RalnonoRoleSO search, CommonParam param)
        {
            Dictionary<string, RALNONO_ROLE> result = new Dictionary<string, RALNONO_ROLE>();
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => param), param) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search);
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
                // Clears the dictionary created above, since the assignment from the worker never
                // completed.
                result.Clear();
                LogInOut();
            }
            return result;
        }

        /// <summary>
        /// The nullable id is passed through unchanged to the check worker. Like IsUnLock, this
        /// logs and rethrows instead of returning a default.
        /// </summary>
        public bool ExistsCode(string code, long? id)
        {
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id);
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
                LogInOut();
                throw;
            }
        }
    }
}
