/*
 * Reads V_RALNONO_APPLICATION_ROLE view rows that match a RalnonoApplicationRoleViewFilterQuery.
 * Run turns the filter into a RalnonoApplicationRoleSO with Query and hands it, with the shared
 * CommonParam, to the DAO's GetView. Any exception is logged and recorded on param instead of
 * being thrown.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoApplicationRole.Get.ListV
{
    class RalnonoApplicationRoleGetListVBehaviorByViewFilterQuery : BeanObjectBase, IRalnonoApplicationRoleGetListV
    {
        private RalnonoApplicationRoleViewFilterQuery filterQuery;

        internal RalnonoApplicationRoleGetListVBehaviorByViewFilterQuery(CommonParam param, RalnonoApplicationRoleViewFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<V_RALNONO_APPLICATION_ROLE> IRalnonoApplicationRoleGetListV.Run()
        {
            try
            {
                // Errors from GetView end up in the catch below; Query handles its own errors and
                // returns a fallback SO.
                return DAOWorker.RalnonoApplicationRoleDAO.GetView(this.filterQuery.Query(), param);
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
