/*
 * Looks up one application by its code through the DAO, using a default filter query built at call
 * time.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoApplication.Get.Ev
{
    class RalnonoApplicationGetEvBehaviorByCode : BeanObjectBase, IRalnonoApplicationGetEv
    {
        private string code;

        internal RalnonoApplicationGetEvBehaviorByCode(CommonParam param, string code)
            : base(param)
        {
            this.code = code;
        }

        RALNONO_APPLICATION IRalnonoApplicationGetEv.Run()
        {
            try
            {
                return DAOWorker.RalnonoApplicationDAO.GetByCode(this.code, new RalnonoApplicationFilterQuery().Query());
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                // Returns null with HasException set, so callers can check the flag to know that
                // the DAO call threw.
                return null;
            }
        }
    }
}
