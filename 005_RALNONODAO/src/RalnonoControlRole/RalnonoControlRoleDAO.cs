using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoControlRole
{
    /// <summary>
    /// Facade over the control role workers.
    /// Lookups log any exception and answer null or an empty list; a failed list also sets
    /// param.HasException.
    /// </summary>
    public class RalnonoControlRoleDAO : EntityBase
    {
        private RalnonoControlRoleGet GetWorker { get { return (RalnonoControlRoleGet)Worker.Get<RalnonoControlRoleGet>(); } }

        public List<RALNONO_CONTROL_ROLE> Get(RalnonoControlRoleSO search, CommonParam param)
        {
            List<RALNONO_CONTROL_ROLE> result = new List<RALNONO_CONTROL_ROLE>();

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

        public List<V_RALNONO_CONTROL_ROLE> GetView(RalnonoControlRoleSO search, CommonParam param)
        {
            List<V_RALNONO_CONTROL_ROLE> result = new List<V_RALNONO_CONTROL_ROLE>();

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
