/*
 * Exposes create, update, delete, truncate, read and check operations on RALNONO_CONTROL rows by
 * handing each call to one of six worker objects, each got from Worker.Get and cast to the
 * matching type. Every write and read method wraps its worker call in a try/catch that logs the
 * exception and returns false, null or an empty collection, so callers see a failure only through
 * the return value. IsUnLock and ExistsCode instead log and rethrow. Get also sets
 * param.HasException when the worker call throws.
 */
using RALNONO.DAO.Base;
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace RALNONO.DAO.RalnonoControl
{
    public class RalnonoControlDAO : EntityBase
    {
        /// <summary>
        /// Each property calls Worker.Get on every access and casts the result; a failed cast
        /// throws InvalidCastException, which the public methods below catch like any other worker
        /// failure.
        /// </summary>
        private RalnonoControlCreate CreateWorker { get { return (RalnonoControlCreate)Worker.Get<RalnonoControlCreate>(); } }
        private RalnonoControlUpdate UpdateWorker { get { return (RalnonoControlUpdate)Worker.Get<RalnonoControlUpdate>(); } }
        private RalnonoControlDelete DeleteWorker { get { return (RalnonoControlDelete)Worker.Get<RalnonoControlDelete>(); } }
        private RalnonoControlTruncate TruncateWorker { get { return (RalnonoControlTruncate)Worker.Get<RalnonoControlTruncate>(); } }
        private RalnonoControlGet GetWorker { get { return (RalnonoControlGet)Worker.Get<RalnonoControlGet>(); } }
        private RalnonoControlCheck CheckWorker { get { return (RalnonoControlCheck)Worker.Get<RalnonoControlCheck>(); } }

        public bool Create(RALNONO_CONTROL data)
        {
            bool result = false;

            try
            {
                // False can come from the worker itself as well as from the catch below, and
                // callers cannot tell the two apart.
                result = this.CreateWorker.Create(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool CreateList(List<RALNONO_CONTROL> listData)
        {
            bool result = false;

            try
            {
                result = this.CreateWorker.CreateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool Update(RALNONO_CONTROL data)
        {
            bool result = false;

            try
            {
                result = this.UpdateWorker.Update(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool UpdateList(List<RALNONO_CONTROL> listData)
        {
            bool result = false;

            try
            {
                result = this.UpdateWorker.UpdateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool Delete(RALNONO_CONTROL data)
        {
            bool result = false;

            try
            {
                result = this.DeleteWorker.Delete(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool DeleteList(List<RALNONO_CONTROL> listData)
        {
            bool result = false;

            try
            {
                result = this.DeleteWorker.DeleteList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Truncate uses its own worker, separate from Delete. In both workers the single-row form
        /// rejects null data or an ID of zero or less before reaching the bridge.
        /// </summary>
        public bool Truncate(RALNONO_CONTROL data)
        {
            bool result = false;

            try
            {
                result = this.TruncateWorker.Truncate(data);
            }
            catch (Exception exception)
            {
                LogSystem.Error(exception);
                result = false;
            }
            return result;
        }

        public bool TruncateList(List<RALNONO_CONTROL> listData)
        {
            bool result = false;

            try
            {
                result = this.TruncateWorker.TruncateList(listData);
            }
            catch (Exception exception)
            {
                LogSystem.Error(exception);
                result = false;
            }
            return result;
        }

        public List<RALNONO_CONTROL> Get(RalnonoControlSO search, CommonParam param)
        {
            // Starts as an empty list, which is also what the catch leaves behind after Clear, so
            // callers do not get null here.
            List<RALNONO_CONTROL> result = new List<RALNONO_CONTROL>();

            try
            {
                result = this.GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Only an exception that escapes the worker sets HasException. The worker's Get
                // catches its own query failures and returns an empty list without touching this
                // flag, so an empty result with HasException false can still mean the query
                // failed.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }

            return result;
        }

        public RALNONO_CONTROL GetById(long id, RalnonoControlSO search)
        {
            RALNONO_CONTROL result = null;

            try
            {
                // Null here means either that no row matched or that the lookup failed.
                result = this.GetWorker.GetById(id, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Unlike the read and write methods, IsUnLock logs and rethrows with a bare throw, which
        /// keeps the original stack trace, so callers must handle the exception themselves.
        /// </summary>
        public bool IsUnLock(long id)
        {
            try
            {
                return this.CheckWorker.IsUnLock(id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                throw;
            }
        }

        public RALNONO_CONTROL GetByCode(string code, RalnonoControlSO search)
        {
            RALNONO_CONTROL result = null;

            try
            {
                result = this.GetWorker.GetByCode(code, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }

            return result;
        }

        public Dictionary<string, RALNONO_CONTROL> GetDicByCode(RalnonoControlSO search, CommonParam param)
        {
            Dictionary<string, RALNONO_CONTROL> result = new Dictionary<string, RALNONO_CONTROL>();

            try
            {
                // Unlike Get, this path does not set param.HasException when the worker throws.
                result = this.GetWorker.GetDicByCode(search, param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result.Clear();
            }

            return result;
        }

        /// <summary>
        /// Follows IsUnLock's pattern: a failure is logged and rethrown rather than turned into
        /// false, so a failed check never reads as "code not present".
        /// </summary>
        public bool ExistsCode(string code, long? id)
        {
            try
            {
                return this.CheckWorker.ExistsCode(code, id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                throw;
            }
        }
    }
}
