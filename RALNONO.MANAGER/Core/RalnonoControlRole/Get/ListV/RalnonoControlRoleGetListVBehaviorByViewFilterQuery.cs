/*
 * Reads V_RALNONO_CONTROL_ROLE view rows. Run builds the query object from the stored
 * RalnonoControlRoleViewFilterQuery and passes it, with the shared CommonParam, to the DAO's
 * GetView. Failures are logged, flagged on param.HasException and not rethrown.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoControlRole.Get.ListV
{
    class RalnonoControlRoleGetListVBehaviorByViewFilterQuery : BeanObjectBase, IRalnonoControlRoleGetListV
    {
        private RalnonoControlRoleViewFilterQuery filterQuery;

        internal RalnonoControlRoleGetListVBehaviorByViewFilterQuery(CommonParam param, RalnonoControlRoleViewFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<V_RALNONO_CONTROL_ROLE> IRalnonoControlRoleGetListV.Run()
        {
            try
            {
                // Query is built anew at each Run, so criteria set on the filter after
                // construction still apply.
                return DAOWorker.RalnonoControlRoleDAO.GetView(this.filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                // Null, with HasException set, marks the failure apart from an empty list.
                return null;
            }
        }
    }
}
