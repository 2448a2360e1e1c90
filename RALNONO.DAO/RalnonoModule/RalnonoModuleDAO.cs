/*
 * Gives callers of module records, and of their view, a catch-all layer over a query worker
 * reached through Worker.Get. Each method forwards to the worker and turns any exception that
 * reaches it into a log entry plus an empty list or null. The two list methods write
 * param.HasException on failure. GetById takes no param, so its failure is seen only as null.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoModule
{
    /// <summary>
    /// Facade over the module workers.
    /// Lookups log any exception and answer null or an empty list; a failed list also sets
    /// param.HasException.
    /// </summary>
    public class RalnonoModuleDAO : EntityBase
    {
        /// <summary>
        /// Resolved through Worker.Get each time the property is read; the cast fixes its type for
        /// the calls below.
        /// </summary>
        private RalnonoModuleGet GetWorker { get { return (RalnonoModuleGet)Worker.Get<RalnonoModuleGet>(); } }

        public List<RALNONO_MODULE> Get(RalnonoModuleSO search, CommonParam param)
        {
            List<RALNONO_MODULE> result = new List<RALNONO_MODULE>();

            try
            {
                result = this.GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }

            return result;
        }

        public RALNONO_MODULE GetById(long id, RalnonoModuleSO search)
        {
            RALNONO_MODULE result = null;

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

        public List<V_RALNONO_MODULE> GetView(RalnonoModuleSO search, CommonParam param)
        {
            List<V_RALNONO_MODULE> result = new List<V_RALNONO_MODULE>();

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
