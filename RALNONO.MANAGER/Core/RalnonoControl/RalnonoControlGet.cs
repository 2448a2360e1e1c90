/*
 * Serves RalnonoControlBO's Get. The constructor keeps the caller's data, and Execute<T> sends it
 * to the RALNONO_CONTROL list factory when T is exactly List<RALNONO_CONTROL>.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoControl
{
    /// <summary>
    /// Read dispatcher: the exact result type T chooses the behaviour; any other T gives default(T).
    /// </summary>
    class RalnonoControlGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal RalnonoControlGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                // Types are compared for exact equality, so a T of IList<RALNONO_CONTROL> or
                // IEnumerable falls through and gives default(T).
                if (typeof(T) == typeof(List<RALNONO_CONTROL>))
                {
                    RalnonoControl.Get.ListEv.IRalnonoControlGetListEv behavior = RalnonoControl.Get.ListEv.RalnonoControlGetListEvBehaviorFactory.MakeIRalnonoControlGetListEv(param, entity);
                    // A null behaviour means the factory rejected the data; Convert.ChangeType
                    // hands back the list itself because its type already equals T.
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
