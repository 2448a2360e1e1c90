/*
 * Deletes one activity-log row after checking, by ID, that it is unlocked. The check and the
 * delete sit in one short-circuit expression, so the delete runs only when the check passes. Any
 * exception is logged, flags param.HasException and returns false.
 */
using System;
using Inventec.Core;
using Inventec.Common.Logging;
using RALNONO.MANAGER.Base;

namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Delete
{
    /// <summary>
    /// Delete behaviour for a single RALNONO_ACTIVITY_LOG. The stored row must exist and be unlocked.
    /// </summary>
    class RalnonoActivityLogDeleteBehaviorEv : BeanObjectBase, IRalnonoActivityLogDelete
    {
        /// <summary>
        /// Only its ID feeds the unlock check, and the whole object is handed to the DAO delete.
        /// </summary>
        private EFMODEL.DataModels.RALNONO_ACTIVITY_LOG entity;

        internal RalnonoActivityLogDeleteBehaviorEv(CommonParam param, EFMODEL.DataModels.RALNONO_ACTIVITY_LOG data)
            : base(param)
        {
            this.entity = data;
        }

        bool IRalnonoActivityLogDelete.Run()
        {
            bool result = false;
            try
            {
                result = RALNONO.MANAGER.Core.Check.RalnonoActivityLogCheckVerifyIsUnlock.Verify(this.param, this.entity.ID)
                    && DAOWorker.RalnonoActivityLogDAO.Delete(this.entity);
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
