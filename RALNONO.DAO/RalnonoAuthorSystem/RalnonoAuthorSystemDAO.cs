/*
 * Routes each call to one of four workers fetched through Worker.Get and wraps it in its own
 * try/catch. ExistsCode skips the record with the given id and any row marked deleted, so the same
 * check works before an insert, with id null, and during an edit, with the record's own id.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoAuthorSystem
{
    /// <summary>
    /// Facade over the author system workers. Writes report failure as false, lookups as null or an
    /// empty list; IsUnLock and ExistsCode rethrow after logging.
    /// </summary>
    public class RalnonoAuthorSystemDAO : EntityBase
    {
        /// <summary>
        /// Each worker property keeps no field; every access goes back to Worker.Get and casts the
        /// result.
        /// </summary>
        private RalnonoAuthorSystemUpdate UpdateWorker { get { return (RalnonoAuthorSystemUpdate)Worker.Get<RalnonoAuthorSystemUpdate>(); } }
        private RalnonoAuthorSystemDelete DeleteWorker { get { return (RalnonoAuthorSystemDelete)Worker.Get<RalnonoAuthorSystemDelete>(); } }
        private RalnonoAuthorSystemGet GetWorker { get { return (RalnonoAuthorSystemGet)Worker.Get<RalnonoAuthorSystemGet>(); } }
        /// <summary>
        /// The check worker answers IsUnLock through a BridgeDAO and runs its own code query
        /// against AppContext.
        /// </summary>
        private RalnonoAuthorSystemCheck CheckWorker { get { return (RalnonoAuthorSystemCheck)Worker.Get<RalnonoAuthorSystemCheck>(); } }

        public bool Update(RALNONO_AUTHOR_SYSTEM data)
        {
            bool result = false;

            try
            {
                // A false from the worker and a thrown exception both come back as false here; the
                // exception detail goes only to LogSystem.
                result = this.UpdateWorker.Update(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool Delete(RALNONO_AUTHOR_SYSTEM data)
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

        public bool DeleteList(List<RALNONO_AUTHOR_SYSTEM> listData)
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

        public List<RALNONO_AUTHOR_SYSTEM> Get(RalnonoAuthorSystemSO search, CommonParam param)
        {
            List<RALNONO_AUTHOR_SYSTEM> result = new List<RALNONO_AUTHOR_SYSTEM>();

            try
            {
                result = this.GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Unlike the write methods, a failed list lookup also sets param.HasException, so
                // a caller can tell an error from an empty result.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }

            return result;
        }

        public RALNONO_AUTHOR_SYSTEM GetById(long id, RalnonoAuthorSystemSO search)
        {
            RALNONO_AUTHOR_SYSTEM result = null;

            try
            {
                // These single-record lookups take no CommonParam, so an exception leaves no flag
                // behind and reaches the caller only as null.
                result = this.GetWorker.GetById(id, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }

            return result;
        }

        public RALNONO_AUTHOR_SYSTEM GetByCode(string code, RalnonoAuthorSystemSO search)
        {
            RALNONO_AUTHOR_SYSTEM result = null;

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

        public bool IsUnLock(long id)
        {
            try
            {
                return this.CheckWorker.IsUnLock(id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Rethrown because the answer is a yes or no; a false produced by a swallowed
                // error would be indistinguishable from a real locked answer.
                throw;
            }
        }

        public bool ExistsCode(string code, long? id)
        {
            try
            {
                // Example: ExistsCode("ABC", 5) is true only when a row other than ID 5, with
                // IS_DELETE null or not 1, has code ABC; with id null the worker uses -1, so every
                // such row counts.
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
