/*
 * Wraps data access for RALNONO_APPLICATION records: each public method records its arguments in
 * Input, then passes the call to a worker that Worker.Get resolves on every property access.
 * Tracing sits in its own try block, so a failure while tracing is only logged and the real
 * operation still runs. Write methods turn any worker exception into false and log the result with
 * the inputs. Reads return an empty collection or null on failure, and the two check methods log
 * and then rethrow.
 */
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Repository;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Inventec.Common.Logging;

namespace RALNONO.DAO.RalnonoApplication
{
    /// <summary>
    /// Input is assigned at the start of every method, so it holds only the trace of the most
    /// recent call made on this instance.
    /// </summary>
    public class RalnonoApplicationDAO : EntityBase
    {
        /// <summary>
        /// Each worker property casts what Worker.Get returns. The properties are only read inside
        /// the methods' try blocks, so a failed cast is caught and handled like any other worker
        /// error.
        /// </summary>
        private RalnonoApplicationCreate CreateWorker { get { return (RalnonoApplicationCreate)Worker.Get<RalnonoApplicationCreate>(); } }
        private RalnonoApplicationUpdate UpdateWorker { get { return (RalnonoApplicationUpdate)Worker.Get<RalnonoApplicationUpdate>(); } }
        private RalnonoApplicationDelete DeleteWorker { get { return (RalnonoApplicationDelete)Worker.Get<RalnonoApplicationDelete>(); } }
        private RalnonoApplicationTruncate TruncateWorker { get { return (RalnonoApplicationTruncate)Worker.Get<RalnonoApplicationTruncate>(); } }
        private RalnonoApplicationGet GetWorker { get { return (RalnonoApplicationGet)Worker.Get<RalnonoApplicationGet>(); } }
        private RalnonoApplicationCheck CheckWorker { get { return (RalnonoApplicationCheck)Worker.Get<RalnonoApplicationCheck>(); } }

        public bool Create(RALNONO_APPLICATION data)
        {
            bool result = false;
            // Tracing is kept apart from the create call, so an error while formatting data is
            // logged and the insert is still attempted.
            try
            {
                Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            // Any exception from the worker, including one from resolving CreateWorker, becomes
            // false, so callers only ever see a bool.
            try
            {
                result = CreateWorker.Create(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            // Success logs nothing here. Failure logs the outcome together with the input record,
            // so the failing data can be found from the log alone.
            if (!result)
            {
                this.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            }
            return result;
        }
        /// <summary>
        /// Works like Create but gives the whole list to the worker in one call. The single bool
        /// does not say which items failed.
        /// </summary>
        public bool CreateList(List<RALNONO_APPLICATION> listData)
        {
            bool result = false;
            try
            {
                Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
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
            // The logged trace holds the whole list, so a large batch makes a large log entry on
            // failure.
            if (!result)
            {
                this.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            }
            return result;
        }
        /// <summary>
        /// Follows the same trace, call and log-on-false steps as Create, with UpdateWorker doing
        /// the work.
        /// </summary>
        public bool Update(RALNONO_APPLICATION data)
        {
            bool result = false;
            try
            {
                Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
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
            // A false from the worker without an exception is logged the same way as a caught
            // exception.
            if (!result)
            {
                this.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            }
            return result;
        }
        /// <summary>
        /// Gives the list to UpdateWorker in one call; the returned bool covers the whole batch.
        /// </summary>
        public bool UpdateList(List<RALNONO_APPLICATION> listData)
        {
            bool result = false;
            try
            {
                Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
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
            {
                this.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            }
            return result;
        }
        /// <summary>
        /// Same steps as Create. DeleteWorker decides how the record passed in is matched to a
        /// stored row.
        /// </summary>
        public bool Delete(RALNONO_APPLICATION data)
        {
            bool result = false;
            try
            {
                Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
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
            {
                this.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            }
            return result;
        }
        /// <summary>
        /// Batch form of Delete. As with the other list methods, failure is reported for the whole
        /// list, not per item.
        /// </summary>
        public bool DeleteList(List<RALNONO_APPLICATION> listData)
        {
            bool result = false;
            try
            {
                Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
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
            {
                this.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            }
            return result;
        }
        /// <summary>
        /// Kept separate from Delete and handled by TruncateWorker. The error handling here is the
        /// same as for every write method.
        /// </summary>
        public bool Truncate(RALNONO_APPLICATION data)
        {
            bool result = false;
            try
            {
                Input = LogUtil.TraceData(LogUtil.GetMemberName(() => data), data);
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
                this.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            }
            return result;
        }
        /// <summary>
        /// Batch form of Truncate, with the same false-on-exception handling and failure logging.
        /// </summary>
        public bool TruncateList(List<RALNONO_APPLICATION> listData)
        {
            bool result = false;
            try
            {
                Input = LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData);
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
                this.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            }
            return result;
        }
        /// <summary>
        /// The search object and param are traced together, so the paging or state in param can be
        /// read in the log next to the filter.
        /// </summary>
        public List<RALNONO_APPLICATION> Get(RALNONO.DAO.StagingObject.RalnonoApplicationSO search, CommonParam param)
        {
            List<RALNONO_APPLICATION> result = new List<RALNONO_APPLICATION>();
            try
            {
                Input = LogUtil.TraceData(LogUtil.GetMemberName(() => param), param)
                + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search);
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
                // Marks the failure on the caller's param as well as in the log, because the empty
                // list returned alone would look like a search with no matches.
                param.HasException = true;
                LogSystem.Error(ex);
                // The assignment above never finished, so result is still the empty list made at
                // the start; callers get an empty list, never null.
                result.Clear();
            }
            // This checks the flag itself, not whether this method caught something. LogInOut
            // therefore also runs when the worker set HasException without throwing, or when param
            // came in already flagged.
            if (param.HasException)
            {
                this.LogInOut();
            }
            return result;
        }
        /// <summary>
        /// Returns null when the lookup throws. Because of that, a null result alone does not show
        /// whether the call failed.
        /// </summary>
        public RALNONO_APPLICATION GetById(long id, RALNONO.DAO.StagingObject.RalnonoApplicationSO search)
        {
            RALNONO_APPLICATION result = null;
            try
            {
                Input = LogUtil.TraceData(LogUtil.GetMemberName(() => id), id)
                + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search);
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
                // LogInOut runs only in the failure path, after the error is logged and result is
                // reset to null.
                this.LogInOut();
            }
            return result;
        }
        /// <summary>
        /// Has no default value to fall back on. Any worker exception is logged and then rethrown,
        /// so callers must handle it.
        /// </summary>
        public bool IsUnLock(long id)
        {
            try
            {
                Input = LogUtil.TraceData(LogUtil.GetMemberName(() => id), id);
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
                this.LogInOut();
                // A bare throw rethrows the original exception with its stack trace, after the
                // error and the call trace have been logged.
                throw;
            }
        }
        /// <summary>
        /// Handled like GetById, with code as the key. A failure gives null instead of an
        /// exception.
        /// </summary>
        public RALNONO_APPLICATION GetByCode(string code, RALNONO.DAO.StagingObject.RalnonoApplicationSO search)
        {
            RALNONO_APPLICATION result = null;
            try
            {
                Input = LogUtil.TraceData(LogUtil.GetMemberName(() => code), code)
                + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search);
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
                this.LogInOut();
            }
            return result;
        }
        /// <summary>
        /// Unlike Get, this method does not set param.HasException on failure. Callers only see an
        /// empty dictionary, which looks the same as finding no codes.
        /// </summary>
        public Dictionary<string,RALNONO_APPLICATION> GetDicByCode( RALNONO.DAO.StagingObject.RalnonoApplicationSO search, CommonParam param)
        {
            Dictionary<string,RALNONO_APPLICATION> result = new Dictionary<string,RALNONO_APPLICATION>();
            try
            {
                Input = LogUtil.TraceData(LogUtil.GetMemberName(() => param), param)
                + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search);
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
                // result is still the empty dictionary created at the start, because the worker
                // call threw before the assignment.
                result.Clear();
                this.LogInOut();
            }
            return result;
        }
        /// <summary>
        /// Both code and the nullable id are passed through to CheckWorker as they are. This method
        /// does not decide how a null id is treated.
        /// </summary>
        public bool ExistsCode(string code, long? id)
        {
            try
            {
                Input = LogUtil.TraceData(LogUtil.GetMemberName(() => code), code)
                + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            try
            {
                // Returns the worker's answer directly. Unlike the read methods, no fallback value
                // is used.
                return CheckWorker.ExistsCode(code, id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                this.LogInOut();
                // Rethrows after logging, like IsUnLock, so a failed check cannot be mistaken for
                // false.
                throw;
            }
        }
    }
}
