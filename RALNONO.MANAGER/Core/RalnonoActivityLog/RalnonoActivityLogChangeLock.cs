/*
 * Passes a change-lock request on only when the data's runtime type is listed in
 * TypeCollection.RalnonoActivityLog; a factory then builds the matching behaviour and its Run
 * result is returned. An unlisted type, a null behaviour, null data or any exception gives false,
 * and the exception is logged.
 */
using System;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.MANAGER.Base;
using RALNONO.MANAGER.Core.RalnonoActivityLog;
using RALNONO.LibraryBug;
using RALNONO.LibraryMessage;

namespace RALNONO.MANAGER.Core.RalnonoActivityLog
{
    class RalnonoActivityLogChangeLock : BeanObjectBase, IDelegacy
    {
        private object entity;

        internal RalnonoActivityLogChangeLock(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        bool IDelegacy.Execute()
        {
            bool result = false;
            try
            {
                if (TypeCollection.RalnonoActivityLog.Contains(this.entity.GetType()))
                {
                    RalnonoActivityLog.Lock.IRalnonoActivityLogChangeLock behavior = RalnonoActivityLog.Lock.RalnonoActivityLogChangeLockBehaviorFactory.MakeIRalnonoActivityLogChangeLock(param, entity);
                    // A null from the factory is treated as a failure, not as an error.
                    result = behavior != null ? behavior.Run() : false;
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
