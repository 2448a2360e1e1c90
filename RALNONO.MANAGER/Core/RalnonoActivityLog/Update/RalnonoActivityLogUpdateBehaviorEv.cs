/*
 * Writes the caller's activity-log object as given, but only when Check passes. Both Run and Check
 * catch any exception, log it, set param.HasException and report false.
 */
using System;
using Inventec.Core;
using Inventec.Common.Logging;
using RALNONO.MANAGER.Base;

namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Update
{
    /// <summary>
    /// Update behaviour for a single RALNONO_ACTIVITY_LOG. The stored row must exist and be unlocked.
    /// </summary>
    class RalnonoActivityLogUpdateBehaviorEv : BeanObjectBase, IRalnonoActivityLogUpdate
    {
        /// <summary>
        /// Its fields are written as they stand; only ID is used to find the stored row for the
        /// lock check.
        /// </summary>
        private EFMODEL.DataModels.RALNONO_ACTIVITY_LOG entity;

        internal RalnonoActivityLogUpdateBehaviorEv(CommonParam param, EFMODEL.DataModels.RALNONO_ACTIVITY_LOG data)
            : base(param)
        {
            this.entity = data;
        }

        bool IRalnonoActivityLogUpdate.Run()
        {
            bool result = false;
            try
            {
                result = this.Check() && DAOWorker.RalnonoActivityLogDAO.Update(this.entity);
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
                // Validity is checked first, and && skips the unlock lookup once a check fails, so
                // invalid data never reaches the stored-row check.
                valid = valid && RALNONO.MANAGER.Core.Check.RalnonoActivityLogCheckVerifyValidData.Verify(this.param, this.entity);
                valid = valid && RALNONO.MANAGER.Core.Check.RalnonoActivityLogCheckVerifyIsUnlock.Verify(this.param, this.entity.ID);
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
