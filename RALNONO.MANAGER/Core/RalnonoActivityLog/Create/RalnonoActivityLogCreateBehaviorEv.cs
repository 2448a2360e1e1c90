/*
 * Runs the create path for one activity log entity, with the verification result guarding the DAO
 * insert. An exception in either step is logged, sets HasException on the param and becomes false,
 * so the return value and the param are the only signs of failure.
 */
using System;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.MANAGER.Base;
using RALNONO.LibraryBug;
using RALNONO.LibraryMessage;

namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Create
{
    /// <summary>
    /// Create behaviour for a single RALNONO_ACTIVITY_LOG. It validates the entity first, then inserts
    /// it through the DAO.
    /// </summary>
    class RalnonoActivityLogCreateBehaviorEv : BeanObjectBase, IRalnonoActivityLogCreate
    {
        private EFMODEL.DataModels.RALNONO_ACTIVITY_LOG entity;

        internal RalnonoActivityLogCreateBehaviorEv(CommonParam param, EFMODEL.DataModels.RALNONO_ACTIVITY_LOG data)
            : base(param)
        {
            this.entity = data;
        }

        /// <summary>
        /// This is an explicit interface implementation, so Run is reachable only through an
        /// IRalnonoActivityLogCreate reference, which is the type the factory hands out.
        /// </summary>
        bool IRalnonoActivityLogCreate.Run()
        {
            bool result = false;
            try
            {
                // The && means a failed Check skips the insert entirely.
                result = this.Check() && DAOWorker.RalnonoActivityLogDAO.Create(this.entity);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                this.param.HasException = true;
                result = false;
            }
            return result;
        }

        private bool Check()
        {
            bool valid = true;
            try
            {
                valid = valid && RALNONO.MANAGER.Core.Check.RalnonoActivityLogCheckVerifyValidData.Verify(this.param, this.entity);
            }
            catch (Exception ex)
            {
                this.param.HasException = true;
                LogSystem.Error(ex);
                valid = false;
            }
            return valid;
        }
    }
}
