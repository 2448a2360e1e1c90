/*
 * Role user reads, for the table and its view, go through this layer to a worker resolved through
 * Worker.Get on each property read. The worker catches its own query errors, so the catches here
 * handle only errors raised outside it, such as while resolving the worker. In that case they set
 * param.HasException and return an empty list.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoRoleUser
{
    /// <summary>
    /// Facade over the role user workers.
    /// A failed lookup is logged and answers an empty list with param.HasException set.
    /// </summary>
    public class RalnonoRoleUserDAO : EntityBase
    {
        private RalnonoRoleUserGet GetWorker { get { return (RalnonoRoleUserGet)Worker.Get<RalnonoRoleUserGet>(); } }

        public List<RALNONO_ROLE_USER> Get(RalnonoRoleUserSO search, CommonParam param)
        {
            List<RALNONO_ROLE_USER> result = new List<RALNONO_ROLE_USER>();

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

        public List<V_RALNONO_ROLE_USER> GetView(RalnonoRoleUserSO search, CommonParam param)
        {
            List<V_RALNONO_ROLE_USER> result = new List<V_RALNONO_ROLE_USER>();

            try
            {
                // Goes to the worker's view query, which reads its filters from the view
                // expression list on the search object.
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
