/*
 * Loads one activity-log row by its ID through the DAO, applying a default filter query built at
 * call time.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Core;
using Inventec.Common.Logging;
using System;

namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Get.Ev
{
    class RalnonoActivityLogGetEvBehaviorById : BeanObjectBase, IRalnonoActivityLogGetEv
    {
        private long id;

        internal RalnonoActivityLogGetEvBehaviorById(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        RALNONO_ACTIVITY_LOG IRalnonoActivityLogGetEv.Run()
        {
            try
            {
                return DAOWorker.RalnonoActivityLogDAO.GetById(this.id, new RalnonoActivityLogFilterQuery().Query());
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
            }
            // This line is reached only when the DAO call threw. The caller can tell this case by
            // param.HasException, which was set just before.
            return null;
        }
    }
}
