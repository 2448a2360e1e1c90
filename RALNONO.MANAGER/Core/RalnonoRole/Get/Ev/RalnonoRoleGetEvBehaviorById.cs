/*
 * Reads one role by its numeric ID through the DAO, passing the staging object of a freshly built
 * RalnonoRoleFilterQuery.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoRole.Get.Ev
{
    class RalnonoRoleGetEvBehaviorById : BeanObjectBase, IRalnonoRoleGetEv
    {
        private long id;

        internal RalnonoRoleGetEvBehaviorById(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        RALNONO_ROLE IRalnonoRoleGetEv.Run()
        {
            try
            {
                return DAOWorker.RalnonoRoleDAO.GetById(this.id, new RalnonoRoleFilterQuery().Query());
            }
            catch (Exception ex)
            {
                // Any exception is logged, flagged on the shared param and turned into null, so
                // callers read HasException to see that the null came from a failure.
                LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }
    }
}
