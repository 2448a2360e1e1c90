/*
 * Module role reads, for the table and for its view, pass through this layer to a worker resolved
 * through Worker.Get on each property read. The worker already catches its own query errors and
 * returns an empty list or null. The catches here therefore fire only for errors raised outside
 * it, such as while resolving the worker.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoModuleRole
{
    /// <summary>
    /// Facade over the module role workers.
    /// Lookups log any exception and answer null or an empty list; a failed list also sets
    /// param.HasException.
    /// </summary>
    public class RalnonoModuleRoleDAO : EntityBase
    {
        private RalnonoModuleRoleGet GetWorker { get { return (RalnonoModuleRoleGet)Worker.Get<RalnonoModuleRoleGet>(); } }

        public List<RALNONO_MODULE_ROLE> Get(RalnonoModuleRoleSO search, CommonParam param)
        {
            List<RALNONO_MODULE_ROLE> result = new List<RALNONO_MODULE_ROLE>();

            try
            {
                result = this.GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Only this path sets the flag; a query that fails inside the worker returns an
                // empty list with HasException left false.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }

            return result;
        }

        public RALNONO_MODULE_ROLE GetById(long id, RalnonoModuleRoleSO search)
        {
            RALNONO_MODULE_ROLE result = null;

            try
            {
                result = this.GetWorker.GetById(id, search);
            }
            catch (Exception ex)
            {
                // GetById takes no param, so a failure here is visible to the caller only as null,
                // the same answer as a missing row.
                LogSystem.Error(ex);
                result = null;
            }

            return result;
        }

        public List<V_RALNONO_MODULE_ROLE> GetView(RalnonoModuleRoleSO search, CommonParam param)
        {
            List<V_RALNONO_MODULE_ROLE> result = new List<V_RALNONO_MODULE_ROLE>();

            try
            {
                result = this.GetWorker.GetView(search, param);
            }
            catch (Exception ex)
            {
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }

            return result;
        }
    }
}
