/*
 * Gives callers one public entry point for RALNONO_ROLE_AUTHOR persistence. Each call is forwarded
 * to an internal worker class for create, update, delete, truncate, read or lock check. A worker
 * is fetched through Worker.Get every time its property is read, so nothing is held in fields
 * here. The write and read methods wrap the worker call in a try/catch that logs any exception and
 * returns false, an empty list or null, while IsUnLock logs and rethrows.
 */
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Repository;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoRoleAuthor
{
    /// <summary>
    /// ham giao tiep voi tang DAO de thao tac voi database cho phan role_author
    /// </summary>
    public class RalnonoRoleAuthorDAO : Inventec.Core.EntityBase
    { 
        /// <summary>
        /// Each property calls Worker.Get afresh on every access and casts its result to the
        /// concrete worker type.
        /// </summary>
        private RalnonoRoleAuthorCreate CreateWorker { get { return (RalnonoRoleAuthorCreate)Worker.Get<RalnonoRoleAuthorCreate>(); } }
        private RalnonoRoleAuthorUpdate UpdateWorker { get { return (RalnonoRoleAuthorUpdate)Worker.Get<RalnonoRoleAuthorUpdate>(); } }
        private RalnonoRoleAuthorDelete DeleteWorker { get { return (RalnonoRoleAuthorDelete)Worker.Get<RalnonoRoleAuthorDelete>(); } }
        private RalnonoRoleAuthorTruncate TruncateWorker { get { return (RalnonoRoleAuthorTruncate)Worker.Get<RalnonoRoleAuthorTruncate>(); } }
        private RalnonoRoleAuthorGet GetWorker { get { return (RalnonoRoleAuthorGet)Worker.Get<RalnonoRoleAuthorGet>(); } }
        private RalnonoRoleAuthorCheck CheckWorker { get { return (RalnonoRoleAuthorCheck)Worker.Get<RalnonoRoleAuthorCheck>(); } }

        /// <summary>
        /// Every write method has the same shape: result starts false, the worker's answer replaces
        /// it, and an exception is logged and turned back into false. A caller therefore cannot
        /// tell a failed guard from a thrown error.
        /// </summary>
        public bool Create(RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR data)
        {
            bool result = false;
            try
            {
                result = CreateWorker.Create(data);
            }
            catch (System.Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
         
        public bool CreateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR> listData)
        {
            bool result = false;
            try
            {
                result = CreateWorker.CreateList(listData);
            }
            catch (System.Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The update worker's own guards decide the result; this method adds only exception
        /// handling.
        /// </summary>
        public bool Update(RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR data)
        {
            bool result = false;
            try
            {
                result = UpdateWorker.Update(data);
            }
            catch (System.Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool UpdateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR> listData)
        {
            bool result = false;
            try
            {
                result = UpdateWorker.UpdateList(listData);
            }
            catch (System.Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool Delete(RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR data)
        {
            bool result = false;
            try
            {
                result = DeleteWorker.Delete(data);
            }
            catch (System.Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Delete and truncate lists are forwarded whole; rejecting a partial or invalid list is
        /// left to the delete and truncate workers.
        /// </summary>
        public bool DeleteList(List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR> listData)
        {
            bool result = false;
            try
            {
                result = DeleteWorker.DeleteList(listData);
            }
            catch (System.Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Truncate uses the same catch-and-return-false wrapper as Delete, so a failure in either
        /// gives false.
        /// </summary>
        public bool Truncate(RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR data)
        {
            bool result = false;
            try
            {
                result = TruncateWorker.Truncate(data);
            }
            catch (System.Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool TruncateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR> listData)
        {
            bool result = false;
            try
            {
                result = TruncateWorker.TruncateList(listData);
            }
            catch (System.Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Get is the only method here that sets param.HasException on failure, letting a paging
        /// caller tell an error apart from an empty result.
        /// </summary>
        public List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR> Get(RALNONO.DAO.StagingObject.RalnonoRoleAuthorSO search, Inventec.Core.CommonParam param)
        {
            List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR> result = new List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR>();
            try
            {
                result = GetWorker.Get(search, param);
            }
            catch (System.Exception ex)
            {
                param.HasException = true;
                Inventec.Common.Logging.LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// A null return means either no matching row or a failure; the caller sees both the same
        /// way.
        /// </summary>
        public RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR GetById(long id, RALNONO.DAO.StagingObject.RalnonoRoleAuthorSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR result = null;
            try
            {
                result = GetWorker.GetById(id, search);
            }
            catch (System.Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
        
        /// <summary>
        /// Unlike every other method here, IsUnLock does not swallow errors. It logs the exception
        /// and rethrows with throw;, which keeps the original stack trace, so callers must handle
        /// failures themselves.
        /// </summary>
        public bool IsUnLock(long id)
        {
            try
            {
                return CheckWorker.IsUnLock(id);
            }
            catch (System.Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                throw;
            }
        }
    }
}
