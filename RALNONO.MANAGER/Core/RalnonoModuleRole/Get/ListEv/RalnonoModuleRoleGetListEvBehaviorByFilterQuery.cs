/*
 * Fetches RALNONO_MODULE_ROLE rows by turning the stored filter into a query and passing it to
 * RalnonoModuleRoleDAO.Get with the shared CommonParam.
 */
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoModuleRole.Get.ListEv
{
    partial class RalnonoModuleRoleGetListEvBehaviorByFilterQuery : BeanObjectBase, IRalnonoModuleRoleGetListEv
    {

        internal RalnonoModuleRoleGetListEvBehaviorByFilterQuery(CommonParam param, RalnonoModuleRoleFilterQuery filter) : base(param)
        {
            this.filterQuery = filter;
        }

        List<RALNONO_MODULE_ROLE> IRalnonoModuleRoleGetListEv.Run()
        {
            try
            {
                return RALNONO.MANAGER.Base.DAOWorker.RalnonoModuleRoleDAO.Get(filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Exceptions are logged, not rethrown; callers detect failure from HasException or
                // the null result rather than by catching.
                param.HasException = true;
                return null;
            }
        }
    }
}
