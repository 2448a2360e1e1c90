/*
 * Sends a read of application role data to either the table list or the V_RALNONO_APPLICATION_ROLE
 * view list, chosen by the exact result type the caller asks for. The caller's data and the shared
 * param go to a factory that builds the matching behaviour, and its Run result is converted to T.
 * Any exception is logged and becomes default(T).
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoApplicationRole
{
    /// <summary>
    /// Read dispatcher: the exact result type T chooses the behaviour; any other T gives default(T).
    /// </summary>
    class RalnonoApplicationRoleGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal RalnonoApplicationRoleGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                if (typeof(T) == typeof(List<RALNONO_APPLICATION_ROLE>))
                {
                    RalnonoApplicationRole.Get.ListEv.IRalnonoApplicationRoleGetListEv behavior = RalnonoApplicationRole.Get.ListEv.RalnonoApplicationRoleGetListEvBehaviorFactory.MakeIRalnonoApplicationRoleGetListEv(param, entity);
                    // A null behaviour from the factory yields default(T) without calling Run.
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(List<V_RALNONO_APPLICATION_ROLE>))
                {
                    RalnonoApplicationRole.Get.ListV.IRalnonoApplicationRoleGetListV behavior = RalnonoApplicationRole.Get.ListV.RalnonoApplicationRoleGetListVBehaviorFactory.MakeIRalnonoApplicationRoleGetListV(param, entity);
                    // If Run's result cannot be converted to T, Convert.ChangeType throws, and the
                    // catch below turns that into default(T).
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
