/*
 * Reads one RALNONO_ROLE_BASE by numeric ID through the base DAO, passing the staging object of a
 * freshly built RalnonoRoleListBaseFilterQuery.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoRole.RoleBase.Get.Ev
{
    class RalnonoRoleRoleBaseGetEvBehaviorById : BeanObjectBase, IRalnonoRoleRoleBaseGetEv
    {
        private long id;

        internal RalnonoRoleRoleBaseGetEvBehaviorById(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        RALNONO_ROLE_BASE IRalnonoRoleRoleBaseGetEv.Run()
        {
            try
            {
                return DAOWorker.RalnonoRoleBaseDAO.GetById(this.id, new RalnonoRoleListBaseFilterQuery().Query());
            }
            catch (Exception ex)
            {
                // Exceptions are logged and flagged on the shared param before null is returned,
                // so HasException shows that the null came from a failure.
                LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }
    }
}
