/*
 * Picks a read behaviour from the result type the caller asks for: List<RALNONO_ACTIVITY_LOG> goes
 * to the list factory and RALNONO_ACTIVITY_LOG to the single-item factory, each getting this
 * object's param and the caller's data as given. Unlike the create, update, delete and change-lock
 * gates, this one does not check the data's type. A null behaviour or an exception yields
 * default(T), and the exception is logged.
 */
using System;
using Inventec.Core;
using Inventec.Common.Logging;
using RALNONO.MANAGER.Core;

using RALNONO.MANAGER.Base;
using RALNONO.MANAGER.Core.RalnonoActivityLog;
using RALNONO.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using RALNONO.LibraryBug;
using RALNONO.LibraryMessage;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoActivityLog
{
    class RalnonoActivityLogGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal RalnonoActivityLogGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        /// <summary>
        /// This is an explicit interface implementation, so Execute is reached through IDelegacyT,
        /// as RalnonoActivityLogBO.Get does.
        /// </summary>
        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                // This is an exact type comparison, so IList<RALNONO_ACTIVITY_LOG> or any other T
                // falls through to default(T).
                if (typeof(T) == typeof(List<RALNONO_ACTIVITY_LOG>))
                {
                    RalnonoActivityLog.Get.ListEv.IRalnonoActivityLogGetListEv behavior = RalnonoActivityLog.Get.ListEv.RalnonoActivityLogGetListEvBehaviorFactory.MakeIRalnonoActivityLogGetListEv(param, entity);
                    // Convert.ChangeType returns the object unchanged when its runtime type is
                    // already T, and a null result stays null.
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(RALNONO_ACTIVITY_LOG))
                {
                    RalnonoActivityLog.Get.Ev.IRalnonoActivityLogGetEv behavior = RalnonoActivityLog.Get.Ev.RalnonoActivityLogGetEvBehaviorFactory.MakeIRalnonoActivityLogGetEv(param, entity);
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }
    }
}
