/*
 * Module group reads and the code check pass through this layer to workers resolved through
 * Worker.Get on each property read. The query worker already catches its own query errors, so the
 * catches here see only errors raised outside it, such as while resolving the worker.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoModuleGroup
{
    /// <summary>
    /// Facade over the module group workers.
    /// Lookups log any exception and answer null or an empty list; a failed list also sets
    /// param.HasException. ExistsCode rethrows after logging.
    /// </summary>
    public class RalnonoModuleGroupDAO : EntityBase
    {
        private RalnonoModuleGroupGet GetWorker { get { return (RalnonoModuleGroupGet)Worker.Get<RalnonoModuleGroupGet>(); } }
        private RalnonoModuleGroupCheck CheckWorker { get { return (RalnonoModuleGroupCheck)Worker.Get<RalnonoModuleGroupCheck>(); } }

        public List<RALNONO_MODULE_GROUP> Get(RalnonoModuleGroupSO search, CommonParam param)
        {
            List<RALNONO_MODULE_GROUP> result = new List<RALNONO_MODULE_GROUP>();

            try
            {
                result = this.GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Set only on this path; a query that fails inside the worker comes back as an
                // empty list with this flag left unset.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }

            return result;
        }

        public RALNONO_MODULE_GROUP GetById(long id, RalnonoModuleGroupSO search)
        {
            RALNONO_MODULE_GROUP result = null;

            try
            {
                result = this.GetWorker.GetById(id, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }

            return result;
        }

        public bool ExistsCode(string code, long? id)
        {
            try
            {
                return this.CheckWorker.ExistsCode(code, id);
            }
            catch (Exception ex)
            {
                // The check worker logs just the code and id before rethrowing; this adds the
                // exception itself to the log and passes it on unchanged.
                LogSystem.Error(ex);
                throw;
            }
        }
    }
}
