/*
 * Gives callers one entry point for reading and writing RALNONO_ROLE_BASE rows, passing each call
 * to one of six worker objects obtained from Worker.Get. Every public method first records its
 * arguments in base.Input through LogUtil.TraceData, and if that tracing throws, the error is only
 * logged. It then calls a worker inside its own try block, so worker exceptions do not reach the
 * caller, with one exception. Write methods return false and call base.LogInOut on failure, list
 * reads set param.HasException and return an empty list, and by-id reads return null. IsUnLock is
 * the exception: it logs and then rethrows, so only its callers need a try/catch.
 */
using Inventec.Common.Repository;
using Inventec.Core;
using Inventec.Common.Logging;
using System.Collections.Generic;
using System;
using System.Linq.Expressions;

namespace RALNONO.DAO.RalnonoRoleBase
{
    /// <summary>
    /// Inherits from EntityBase, which supplies the Input property and the LogInOut method that
    /// every method here uses to trace its arguments and report failures.
    /// </summary>
    public class RalnonoRoleBaseDAO : EntityBase
    {
        /// <summary>
        /// None of the worker properties store anything in a field, so each access calls Worker.Get
        /// again and casts the result to the named worker type.
        /// </summary>
        private RalnonoRoleBaseCreate CreateWorker
        {
            get
            {
                return (RalnonoRoleBaseCreate)Worker.Get<RalnonoRoleBaseCreate>();
            }
        }
        private RalnonoRoleBaseUpdate UpdateWorker
        {
            get
            {
                return (RalnonoRoleBaseUpdate)Worker.Get<RalnonoRoleBaseUpdate>();
            }
        }
        private RalnonoRoleBaseDelete DeleteWorker
        {
            get
            {
                return (RalnonoRoleBaseDelete)Worker.Get<RalnonoRoleBaseDelete>();
            }
        }
        private RalnonoRoleBaseTruncate TruncateWorker
        {
            get
            {
                return (RalnonoRoleBaseTruncate)Worker.Get<RalnonoRoleBaseTruncate>();
            }
        }
        private RalnonoRoleBaseGet GetWorker
        {
            get
            {
                return (RalnonoRoleBaseGet)Worker.Get<RalnonoRoleBaseGet>();
            }
        }
        private RalnonoRoleBaseCheck CheckWorker
        {
            get
            {
                return (RalnonoRoleBaseCheck)Worker.Get<RalnonoRoleBaseCheck>();
            }
        }

        /// <summary>
        /// Inserts one entity through CreateWorker and returns the worker's boolean, or false if
        /// the worker throws.
        /// </summary>
        public bool Create(RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE data)
        {
            bool result = false;

            // Tracing sits in its own try so that an error while serialising the argument is
            // logged but never stops the insert that follows.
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
                result = CreateWorker.Create(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Forces false on an exception so that the failure branch below logs the input.
                result = false;
            }
            // Success writes nothing through LogInOut; only a false result, whether returned by
            // the worker or forced by an exception, records both the result and the input data.
            if (!result)
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            return result;
        }

        
        /// <summary>
        /// Hands the whole list to CreateWorker.CreateList in one call, so the single boolean
        /// describes the list as a whole, as the worker reports it.
        /// </summary>
        public bool CreateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE> listData)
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
            if (!result)
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            return result;
        }
        
        /// <summary>
        /// Same pattern as Create, passing the entity to UpdateWorker.Update.
        /// </summary>
        public bool Update(RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE data)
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
            if (!result)
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            return result;
        }

        
        /// <summary>
        /// List form of Update; a false result logs the complete list, which may be large when many
        /// rows are passed.
        /// </summary>
        public bool UpdateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE> listData)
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
            if (!result)
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            return result;
        }

        
        /// <summary>
        /// Same pattern as Create, passing the entity to DeleteWorker.Delete.
        /// </summary>
        public bool Delete(RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE data)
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
            if (!result)
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            return result;
        }

        
        /// <summary>
        /// List form of Delete, using one DeleteWorker.DeleteList call for the whole list.
        /// </summary>
        public bool DeleteList(List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE> listData)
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
            if (!result)
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            return result;
        }
        
        /// <summary>
        /// Same pattern as Create, passing the entity to TruncateWorker.Truncate.
        /// </summary>
        public bool Truncate(RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE data)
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
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data));
            return result;
        }

        
        /// <summary>
        /// List form of Truncate, using one TruncateWorker.TruncateList call.
        /// </summary>
        public bool TruncateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE> listData)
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
                base.LogInOut(LogUtil.TraceData(LogUtil.GetMemberName(() => result), result) + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData));
            return result;
        }
        
        /// <summary>
        /// Queries rows matching the search object with the paging and error state carried by
        /// param. Starting with an empty list means a caller never gets null back from this method
        /// itself.
        /// </summary>
        public List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE> Get(RALNONO.DAO.StagingObject.RalnonoRoleBaseSO search, CommonParam param)
        {
            List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE> result = new List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE>();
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
                // If the worker throws, this assignment never happens, so result is still the
                // empty list created above.
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Flagging the exception on param is how the caller learns that an empty list
                // means a failure and not simply no matches.
                param.HasException = true;
                LogSystem.Error(ex);
                // Clear acts on the initial empty list here, so the caller gets zero rows after
                // any worker exception.
                result.Clear();
            }
            // This also fires when the worker itself set HasException, or when param arrived with
            // the flag already true, so LogInOut can run even without an exception in this method.
            if (param.HasException)
                base.LogInOut();
            return result;
        }

        /// <summary>
        /// Fetches one entity by id. No CommonParam is involved, so after an exception the caller
        /// gets null with no flag that sets it apart from a null the worker might return.
        /// </summary>
        public RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE GetById(long id, RALNONO.DAO.StagingObject.RalnonoRoleBaseSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE result = null;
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
                // LogInOut runs only on the exception path; a null returned normally by the worker
                // is not logged.
                base.LogInOut();
            }
            return result;
        }

        /// <summary>
        /// Asks CheckWorker whether the row with this id is unlocked. Unlike the other methods, a
        /// failure is not turned into a return value.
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
            // The initial true is only ever overwritten or skipped by the rethrow below, so the
            // caller always receives the worker's own answer.
            bool result = true;
            try
            {
                result = CheckWorker.IsUnLock(id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                base.LogInOut();
                // A bare throw rethrows the original exception with its stack trace intact, after
                // the error and the traced id have been logged.
                throw;
            }
            return result;
        }

        /// <summary>
        /// Same flow as Get but returns rows of the V_RALNONO_ROLE_BASE type from
        /// GetWorker.GetView; an exception sets param.HasException and yields an empty list.
        /// </summary>
        public List<RALNONO.EFMODEL.DataModels.V_RALNONO_ROLE_BASE> GetView(RALNONO.DAO.StagingObject.RalnonoRoleBaseSO search, CommonParam param)
        {
            List<RALNONO.EFMODEL.DataModels.V_RALNONO_ROLE_BASE> result = new List<RALNONO.EFMODEL.DataModels.V_RALNONO_ROLE_BASE>();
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
                result = GetWorker.GetView(search, param);
            }
            catch (Exception ex)
            {
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            if (param.HasException)
                base.LogInOut();
            return result;
        }

        /// <summary>
        /// View form of GetById: returns null after logging if GetWorker.GetViewById throws, and
        /// reports no error flag to the caller.
        /// </summary>
        public RALNONO.EFMODEL.DataModels.V_RALNONO_ROLE_BASE GetViewById(long id, RALNONO.DAO.StagingObject.RalnonoRoleBaseSO search)
        {
            RALNONO.EFMODEL.DataModels.V_RALNONO_ROLE_BASE result = null;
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
                result = GetWorker.GetViewById(id, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
                base.LogInOut();
            }
            return result;
        }
    }
}
