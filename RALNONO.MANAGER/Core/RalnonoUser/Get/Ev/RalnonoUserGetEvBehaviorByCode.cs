/*
 * Reads one user by code string through the DAO, passing the staging object of a freshly built
 * RalnonoUserFilterQuery.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoUser.Get.Ev
{
    class RalnonoUserGetEvBehaviorByCode : BeanObjectBase, IRalnonoUserGetEv
    {
        /// <summary>
        /// Passed to the DAO as is, with no trimming or case change here.
        /// </summary>
        private string code;

        internal RalnonoUserGetEvBehaviorByCode(CommonParam param, string code)
            : base(param)
        {
            this.code = code;
        }

        RALNONO_USER IRalnonoUserGetEv.Run()
        {
            try
            {
                return DAOWorker.RalnonoUserDAO.GetByCode(this.code, new RalnonoUserFilterQuery().Query());
            }
            catch (Exception ex)
            {
                // Failures are logged and flagged on param, then turned into null.
                LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }
    }
}
