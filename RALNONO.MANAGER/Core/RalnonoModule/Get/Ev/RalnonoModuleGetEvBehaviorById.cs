/*
 * Reads one RALNONO_MODULE by its id. Run passes the stored id to the DAO's GetById, together with
 * the query object of a freshly made RalnonoModuleFilterQuery. A failure is logged, flagged on
 * param.HasException and returned as null.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoModule.Get.Ev
{
    class RalnonoModuleGetEvBehaviorById : BeanObjectBase, IRalnonoModuleGetEv
    {
        private long id;

        internal RalnonoModuleGetEvBehaviorById(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        RALNONO_MODULE IRalnonoModuleGetEv.Run()
        {
            try
            {
                return DAOWorker.RalnonoModuleDAO.GetById(this.id, new RalnonoModuleFilterQuery().Query());
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }
    }
}
