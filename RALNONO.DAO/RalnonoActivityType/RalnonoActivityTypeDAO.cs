/*
 * Exposes the public create, update, delete, truncate, query and check operations for
 * RALNONO_ACTIVITY_TYPE rows, each by forwarding to a per-operation worker object obtained through
 * Worker.Get. Every public method wraps its worker call in a try/catch that logs the exception
 * through LogSystem. The write and lookup methods then turn a failure into false, null or an empty
 * collection, while IsUnLock and ExistsCode rethrow after logging. The class declares no fields of
 * its own, so its methods carry no state between calls and need no particular call order.
 */
using Inventec.Common.Repository;
using System;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoActivityType
{
    public class RalnonoActivityTypeDAO : Inventec.Core.EntityBase
    {
        /// <summary>
        /// Each worker property calls Worker.Get on every access and casts the result to the
        /// concrete worker type; the properties below follow the same pattern, one per operation
        /// family.
        /// </summary>
        private RalnonoActivityTypeCreate CreateWorker { get { return (RalnonoActivityTypeCreate)Worker.Get<RalnonoActivityTypeCreate>(); } }

        private RalnonoActivityTypeUpdate UpdateWorker { get { return (RalnonoActivityTypeUpdate)Worker.Get<RalnonoActivityTypeUpdate>(); } }
        private RalnonoActivityTypeDelete DeleteWorker { get { return (RalnonoActivityTypeDelete)Worker.Get<RalnonoActivityTypeDelete>(); } }
        private RalnonoActivityTypeTruncate TruncateWorker{ get { return (RalnonoActivityTypeTruncate)Worker.Get<RalnonoActivityTypeTruncate>(); } }

        private RalnonoActivityTypeGet GetWorker { get { return (RalnonoActivityTypeGet)Worker.Get<RalnonoActivityTypeGet>(); } }
        private RalnonoActivityTypeCheck CheckWorker{ get { return (RalnonoActivityTypeCheck)Worker.Get<RalnonoActivityTypeCheck>(); } }


        /// <summary>
        /// Returns the worker's result. Any exception, whether from fetching the worker or from the
        /// insert, is logged and reported as false, so the return value alone does not separate a
        /// rejected argument from a database error.
        /// </summary>
        public bool Create(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE data)
        {
            bool result = false;
            try
            {
                result = CreateWorker.Create(data);

                 
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result=false;
            }
            return result;
        }

        /// <summary>
        /// The whole list goes to the worker in one call, and an exception yields a plain false
        /// rather than any per-item outcome.
        /// </summary>
        public bool CreateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> listData)
        {
            bool result = false;
            try
            {
                result = CreateWorker.CreateList(listData);

                 
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result=false;
            }
            return result;
        }

        public bool Update(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE data)
        {
            bool result = false;
            try
            {
                result = UpdateWorker.Update(data);
                 
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result=false;
            }
            return result;
        }

        /// <summary>
        /// Same contract as Update: false on any exception, with the list passed unchanged to the
        /// worker.
        /// </summary>
        public bool UpdateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> listData)
        {
            bool result = false;
            try
            {
                result = UpdateWorker.UpdateList(listData);
                 
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result=false;
            }
            return result;
        }

        public bool Delete(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE data)
        {
            bool result = false;
            try
            {
                result = DeleteWorker.Delete(data);
                 
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result=false;
            }
            return result;
        }

        public bool DeleteList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> listData)
        {
            bool result = false;
            try
            {
                result = DeleteWorker.DeleteList(listData);
                 
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result=false;
            }
            return result;
        }

        /// <summary>
        /// Truncate and TruncateList mirror Delete and DeleteList at this level; what differs is
        /// only what the truncate worker does with the rows.
        /// </summary>
        public bool Truncate(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE data)
        {
            bool result = false;
            try
            {
                 result = TruncateWorker.Truncate(data);
                 
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result=false;
            }
            return result;
        }

        public bool TruncateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> listData)
        {
            bool result = false;
            try
            {
                result = TruncateWorker.TruncateList(listData);
                 
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result=false;
            }
            return result;
        }

        /// <summary>
        /// Returns the worker's page of matching rows, with paging and the total count carried in
        /// param.
        /// </summary>
        public List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> Get(RALNONO.DAO.StagingObject.RalnonoActivityTypeSO search, Inventec.Core.CommonParam param)
        {
            List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> result =  new List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE>();
            try
            {
                result = GetWorker.Get(search, param);
                 
            }
            catch (Exception ex)
            {
// Setting the flag lets a caller tell a failed query from one that matched nothing. Only Get flags
// failure this way; GetDicByCode below leaves HasException untouched on its own exception path.
param.HasException = true;
                Inventec.Common.Logging.LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// Returns null both when no row matches and when the lookup throws.
        /// </summary>
        public RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE GetById(long id, RALNONO.DAO.StagingObject.RalnonoActivityTypeSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE result = null;
            try
            {
                 result = GetWorker.GetById(id, search);
                 
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result =null;
            }
            return result;
        }

        /// <summary>
        /// Unlike the write and lookup methods, this rethrows after logging, so a caller sees the
        /// exception instead of a false that would read as not unlocked.
        /// </summary>
        public bool IsUnLock(long id)
        {
            try
            {
                return CheckWorker.IsUnLock(id);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Same null-on-failure contract as GetById, keyed by code instead of id.
        /// </summary>
        public RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE GetByCode(string code, RALNONO.DAO.StagingObject.RalnonoActivityTypeSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE result = null;
            try
            {
                 result = GetWorker.GetByCode(code, search);
                 
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result =null;
            }
            return result;
        }

        /// <summary>
        /// On an exception the local map is cleared, so the caller gets an empty dictionary rather
        /// than null.
        /// </summary>
        public Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> GetDicByCode(RALNONO.DAO.StagingObject.RalnonoActivityTypeSO search, Inventec.Core.CommonParam param)
        {
            Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> result = new Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE>();
            try
            {
                 result = GetWorker.GetDicByCode(search, param);
                 
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// Rethrows after logging like IsUnLock, so a failed existence check is not mistaken for a
        /// code that does not exist. id is passed through as given, null included.
        /// </summary>
        public bool ExistsCode(string code, long? id)
        {
            try
            {
                return CheckWorker.ExistsCode(code, id);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                throw;
            }
        }
    }
}
