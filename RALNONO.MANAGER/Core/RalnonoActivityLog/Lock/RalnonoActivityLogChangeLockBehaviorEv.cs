/*
 * Toggles the lock state of a stored activity-log row. The row is reloaded by the given entity's
 * ID and its IS_ACTIVE flag is switched. That reloaded row, not the caller's object, is written
 * back, so only the caller's ID matters.
 */
using System;
using Inventec.Core;
using Inventec.Common.Logging;
using RALNONO.MANAGER.Base;
using RALNONO.LibraryConfig;

namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Lock
{
    /// <summary>
    /// Flips the stored row's lock state: IS_ACTIVE 1 becomes 0, any other value becomes 1.
    /// </summary>
    class RalnonoActivityLogChangeLockBehaviorEv : BeanObjectBase, IRalnonoActivityLogChangeLock
    {
        private EFMODEL.DataModels.RALNONO_ACTIVITY_LOG entity;

        internal RalnonoActivityLogChangeLockBehaviorEv(CommonParam param, EFMODEL.DataModels.RALNONO_ACTIVITY_LOG data)
            : base(param)
        {
            this.entity = data;
        }

        bool IRalnonoActivityLogChangeLock.Run()
        {
            bool result = false;
            try
            {
                EFMODEL.DataModels.RALNONO_ACTIVITY_LOG raw = null;
                // Verify fills raw through the ref argument. When it returns false, no update runs
                // and the result stays false.
                if (RALNONO.MANAGER.Core.Check.RalnonoActivityLogCheckVerifyId.Verify(this.param, this.entity.ID, ref raw))
                {
                    // For example, a row whose IS_ACTIVE equals StandardConstant.IS_ACTIVE is
                    // saved as IS_INACTIVE, and a second call switches it back.
                    if (raw.IS_ACTIVE == StandardConstant.IS_ACTIVE)
                    {
                        raw.IS_ACTIVE = StandardConstant.IS_INACTIVE;
                    }
                    else
                    {
                        raw.IS_ACTIVE = StandardConstant.IS_ACTIVE;
                    }
                    result = DAOWorker.RalnonoActivityLogDAO.Update(raw);
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                this.param.HasException = true;
                result = false;
            }
            return result;
        }
    }
}
