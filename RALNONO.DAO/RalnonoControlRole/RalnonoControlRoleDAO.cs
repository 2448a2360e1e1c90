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
    /// A failed lookup is logged and answers an empty list with param.HasException set.
    /// </summary>
    public class RalnonoControlRoleDAO : EntityBase
    {
        private RalnonoControlRoleGet GetWorker { get { return (RalnonoControlRoleGet)Worker.Get<RalnonoControlRoleGet>(); } }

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
