/*
 * Routes a user read by the exact type asked for: List<RALNONO_USER> goes to the list behaviour
 * and RALNONO_USER to the single-row one, each built by its factory from param and the stored
 * data. The data passes through unchecked, so its shape must suit the chosen behaviour.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoUser
{
    /// <summary>
    /// Read dispatcher: the exact result type T chooses the behaviour; any other T gives default(T).
    /// </summary>
    class RalnonoUserGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal RalnonoUserGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                if (typeof(T) == typeof(List<RALNONO_USER>))
                {
                    RalnonoUser.Get.ListEv.IRalnonoUserGetListEv behavior = RalnonoUser.Get.ListEv.RalnonoUserGetListEvBehaviorFactory.MakeIRalnonoUserGetListEv(param, entity);
                    // Run's result goes through Convert.ChangeType. A value that is not
                    // IConvertible, such as a List, comes back unchanged only when its runtime
                    // type is exactly T; otherwise it throws, and the catch turns that into
                    // default(T). A null result stays null, and a null behaviour gives default(T).
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(RALNONO_USER))
                {
                    RalnonoUser.Get.Ev.IRalnonoUserGetEv behavior = RalnonoUser.Get.Ev.RalnonoUserGetEvBehaviorFactory.MakeIRalnonoUserGetEv(param, entity);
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
