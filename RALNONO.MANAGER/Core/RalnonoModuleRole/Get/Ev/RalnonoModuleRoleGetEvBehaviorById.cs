/*
 * Looks up one module role by its id. Run calls the DAO's GetById with the stored id and the
 * Query() result of a new RalnonoModuleRoleFilterQuery.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoModuleRole.Get.Ev
{
    class RalnonoModuleRoleGetEvBehaviorById : BeanObjectBase, IRalnonoModuleRoleGetEv
    {
        private long id;

        internal RalnonoModuleRoleGetEvBehaviorById(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        RALNONO_MODULE_ROLE IRalnonoModuleRoleGetEv.Run()
        {
            try
            {
                return DAOWorker.RalnonoModuleRoleDAO.GetById(this.id, new RalnonoModuleRoleFilterQuery().Query());
            }
            catch (Exception ex)
            {
                // On failure the error is logged and HasException is set on the shared param.
                // Returning null makes the dispatcher yield null.
                LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }
    }
}
