/*
 * Wraps each create, update, delete, truncate, read and lock-check call for
 * RALNONO_APPLICATION_ROLE records with logging and exception handling, and hands the actual work
 * to worker objects obtained from Worker.Get. Every public method first records its arguments in
 * Input, then calls one worker method, and logs through LogInOut when the call fails. Write
 * methods turn any exception into a false return and read methods turn it into an empty list or
 * null, while IsUnLock logs and rethrows. Input is instance state, overwritten by each call.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using RALNONO.DAO.StagingObject;
using Inventec.Common.Repository;

namespace RALNONO.DAO.RalnonoApplicationRole
{
    public class RalnonoApplicationRoleDAO : EntityBase
    {
        /// <summary>
        /// Each property calls Worker.Get on every access instead of holding a field, then casts
        /// the result to the worker type. Because the access happens inside each method's try
        /// block, a failed cast is caught like any other worker exception.
        /// </summary>
        private RalnonoApplicationRoleCreate CreateWorker { get { return (RalnonoApplicationRoleCreate)Worker.Get<RalnonoApplicationRoleCreate>(); } }
        private RalnonoApplicationRoleUpdate UpdateWorker { get { return (RalnonoApplicationRoleUpdate)Worker.Get<RalnonoApplicationRoleUpdate>(); } }
        private RalnonoApplicationRoleDelete DeleteWorker { get { return (RalnonoApplicationRoleDelete)Worker.Get<RalnonoApplicationRoleDelete>(); } }
        private RalnonoApplicationRoleTruncate TruncateWorker { get { return (RalnonoApplicationRoleTruncate)Worker.Get<RalnonoApplicationRoleTruncate>(); } }
        private RalnonoApplicationRoleGet GetWorker { get { return (RalnonoApplicationRoleGet)Worker.Get<RalnonoApplicationRoleGet>(); } }
        private RalnonoApplicationRoleCheck CheckWorker { get { return (RalnonoApplicationRoleCheck)Worker.Get<RalnonoApplicationRoleCheck>(); } }

        /// <summary>
        /// Returns true only when the worker reports success. A false from the worker, a rejected
        /// null check in RalnonoApplicationRoleCreate and an exception all give false, and the
        /// caller cannot tell these cases apart.
        /// </summary>
        public bool Create(RALNONO_APPLICATION_ROLE data)
        {
            try
            {
                // Builds a name-and-value trace of the argument before the work starts; a failure
                // while tracing is only logged, so it never stops the create.
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
            }

            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            bool result = false;
            try
            {
                result = CreateWorker.Create(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }

            // Only failures reach LogInOut, which gets the trace of result followed by the trace
            // of data as one string; a successful call leaves only Input set.
            if (!result)
            {
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) +
                        LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            }
            return result;
        }

        /// <summary>
        /// Follows the same pattern as Create but hands the whole list to CreateList in one call,
        /// so a single bool reports the outcome for the batch.
        /// </summary>
        public bool CreateList(List<RALNONO_APPLICATION_ROLE> listData)
        {
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
            }

            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            bool result = false;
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
            {
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) +
                        LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            }
            return result;
        }

        /// <summary>
        /// Same trace, call and catch sequence as Create, delegating to UpdateWorker.Update.
        /// </summary>
        public bool Update(RALNONO_APPLICATION_ROLE data)
        {
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
            }

            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            bool result = false;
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
            {
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) +
                        LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            }
            return result;
        }

        /// <summary>
        /// Same pattern as CreateList, with the whole list going to UpdateWorker.UpdateList.
        /// </summary>
        public bool UpdateList(List<RALNONO_APPLICATION_ROLE> listData)
        {
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
            }

            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            bool result = false;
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
            {
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) +
                        LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            }
            return result;
        }

        /// <summary>
        /// Same pattern as Create, delegating to DeleteWorker.Delete.
        /// </summary>
        public bool Delete(RALNONO_APPLICATION_ROLE data)
        {
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
            }

            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            bool result = false;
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
            {
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) +
                        LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));  
            }
            return result;
        }

        /// <summary>
        /// Same pattern as CreateList, delegating to DeleteWorker.DeleteList.
        /// </summary>
        public bool DeleteList(List<RALNONO_APPLICATION_ROLE> listData)
        {
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
            }

            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            bool result = false;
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
            {
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) +
                        LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            }
            return result;
        }

        /// <summary>
        /// Takes a single record like Delete but routes it to TruncateWorker.Truncate, so any
        /// difference from Delete lies in that worker.
        /// </summary>
        public bool Truncate(RALNONO_APPLICATION_ROLE data)
        {
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
            }

            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            bool result = false;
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
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) +
                        LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            }
            return result;
        }

        /// <summary>
        /// Same pattern as CreateList, delegating to TruncateWorker.TruncateList.
        /// </summary>
        public bool TruncateList(List<RALNONO_APPLICATION_ROLE> listData)
        {
            try
            {
                this.Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
            }

            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            bool result = false;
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
                LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) +
                        LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            }
            return result;
        }

        /// <summary>
        /// Starts from an empty list so that callers get an empty list, not null, when the worker
        /// throws. param is passed through to the worker, and its HasException flag decides whether
        /// LogInOut runs.
        /// </summary>
        public List<RALNONO_APPLICATION_ROLE> Get(RalnonoApplicationRoleSO search, CommonParam param)
        {
            List<RALNONO_APPLICATION_ROLE> result = new List<RALNONO_APPLICATION_ROLE>();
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
                // Sets the flag on param so that the caller and the check below can see that an
                // exception happened, even though none propagates.
                param.HasException = true;
                LogSystem.Error(ex);
                // The assignment above never completed, so result is still the list created at the
                // start, and clearing it guarantees an empty return.
                result.Clear();
            }
            // Logs whenever HasException is true, including when the worker set the flag without
            // throwing or when it was already set on param before this call.
            if (param.HasException)
            {
                LogInOut();
            }
            return result;
        }

        /// <summary>
        /// Returns null both when the worker finds nothing and when it throws. This method takes no
        /// CommonParam, so the only trace of an exception is the log.
        /// </summary>
        public RALNONO_APPLICATION_ROLE GetById(long id, RalnonoApplicationRoleSO search)
        {
            RALNONO_APPLICATION_ROLE result = null;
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
                // LogInOut runs here only on an exception; a null result from the worker is not
                // logged.
                LogInOut();
            }

            return result;
        }

        /// <summary>
        /// Unlike the other methods here, an exception from the check is logged and then rethrown
        /// with its original stack trace, so callers must handle it.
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
                throw;
            }
        }

        /// <summary>
        /// Mirrors Get for the V_RALNONO_APPLICATION_ROLE view type, with the same rules: an empty
        /// list on failure and logging driven by HasException.
        /// </summary>
        public List<V_RALNONO_APPLICATION_ROLE> GetView(RalnonoApplicationRoleSO search, CommonParam param)
        {
            List<V_RALNONO_APPLICATION_ROLE> result = new List<V_RALNONO_APPLICATION_ROLE>();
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
                result = GetWorker.GetView(search, param);
            }
            catch (Exception ex)
            {
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            if (param.HasException)
            {
                LogInOut();
            }
            return result;
        }

        /// <summary>
        /// Mirrors GetById for the view type: it returns null when nothing is found or when the
        /// worker throws, and calls LogInOut only on an exception.
        /// </summary>
        public V_RALNONO_APPLICATION_ROLE GetViewById(long id, RalnonoApplicationRoleSO search)
        {
            V_RALNONO_APPLICATION_ROLE result = null;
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
                result = GetWorker.GetViewById(id, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
                LogInOut();
            }

            return result;
        }
    }
}
