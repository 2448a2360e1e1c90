/*
 * Fetches V_RALNONO_MODULE_ROLE view rows by turning the stored view filter into a query and
 * passing it to RalnonoModuleRoleDAO.GetView with the shared CommonParam.
 */
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoModuleRole.Get.ListV
{
    partial class RalnonoModuleRoleGetListVBehaviorByViewFilterQuery : BeanObjectBase, IRalnonoModuleRoleGetListV
    {

        internal RalnonoModuleRoleGetListVBehaviorByViewFilterQuery(CommonParam param, RalnonoModuleRoleViewFilterQuery filter) : base(param)
        {
            this.filterQuery = filter;
        }

        List<V_RALNONO_MODULE_ROLE> IRalnonoModuleRoleGetListV.Run()
        {
            try
            {
                return RALNONO.MANAGER.Base.DAOWorker.RalnonoModuleRoleDAO.GetView(filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Any exception is logged and flagged on param, and null is returned instead of
                // rethrowing, so callers must check the flag or null.
                param.HasException = true;
                return null;
            }
        }
    }
}
