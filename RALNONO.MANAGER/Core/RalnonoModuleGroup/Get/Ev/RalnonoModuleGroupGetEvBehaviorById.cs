/*
 * Looks up one module group by its id through the DAO. Run passes the stored id to GetById,
 * together with the Query() result of a newly built RalnonoModuleGroupFilterQuery.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoModuleGroup.Get.Ev
{
    class RalnonoModuleGroupGetEvBehaviorById : BeanObjectBase, IRalnonoModuleGroupGetEv
    {
        private long id;

        internal RalnonoModuleGroupGetEvBehaviorById(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        RALNONO_MODULE_GROUP IRalnonoModuleGroupGetEv.Run()
        {
            try
            {
                return DAOWorker.RalnonoModuleGroupDAO.GetById(this.id, new RalnonoModuleGroupFilterQuery().Query());
            }
            catch (Exception ex)
            {
                // A failed lookup is logged, flagged on the shared param through HasException, and
                // returned as null, so the caller sees null rather than an exception.
                LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }
    }
}
