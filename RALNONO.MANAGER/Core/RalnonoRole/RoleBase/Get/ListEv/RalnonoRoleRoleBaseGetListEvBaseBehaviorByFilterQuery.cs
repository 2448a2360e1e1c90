/*
 * Fetches RALNONO_ROLE_BASE rows for a filter by turning the stored filter into a staging query on
 * each Run and passing it, with the shared CommonParam, to the DAO worker.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using RALNONO.EFMODEL.DataModels;
namespace RALNONO.MANAGER.Core.RalnonoRole.RoleBase.Get.ListEv
{
    partial class RalnonoRoleRoleBaseGetListEvBaseBehaviorByFilterQuery : BeanObjectBase, IRalnonoRoleRoleBaseGetListEv
    {
        internal RalnonoRoleRoleBaseGetListEvBaseBehaviorByFilterQuery(CommonParam param, RalnonoRoleListBaseFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE> IRalnonoRoleRoleBaseGetListEv.Run()
        {
            try
            {
                return RALNONO.MANAGER.Base.DAOWorker.RalnonoRoleBaseDAO.Get(filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Any failure is logged and flagged on the shared param instead of rethrown, so
                // callers get null and must check HasException.
                param.HasException = true;
                return null;
            }
        }
    }
}
