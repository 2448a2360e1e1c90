/*
 * Backs RalnonoModuleBO.Get with three reads over the same stored data. Execute<T> compares T
 * exactly: List<RALNONO_MODULE> goes to the table-list factory, List<V_RALNONO_MODULE> to the
 * view-list factory and RALNONO_MODULE to the by-id factory. Any other T returns default(T)
 * without touching the data.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoModule
{
    /// <summary>
    /// Read dispatcher: the exact result type T chooses the behaviour; any other T gives default(T).
    /// </summary>
    class RalnonoModuleGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal RalnonoModuleGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                // Branches are chosen by T alone. For example, T = RALNONO_MODULE with data 7L
                // reads module 7, but data 7 (an int) makes the factory return null, so the result
                // is null.
                if (typeof(T) == typeof(List<RALNONO_MODULE>))
                {
                    RalnonoModule.Get.ListEv.IRalnonoModuleGetListEv behavior = RalnonoModule.Get.ListEv.RalnonoModuleGetListEvBehaviorFactory.MakeIRalnonoModuleGetListEv(param, entity);
                    // Convert.ChangeType returns the list unchanged here because its runtime type
                    // already equals T.
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(List<V_RALNONO_MODULE>))
                {
                    RalnonoModule.Get.ListV.IRalnonoModuleGetListV behavior = RalnonoModule.Get.ListV.RalnonoModuleGetListVBehaviorFactory.MakeIRalnonoModuleGetListV(param, entity);
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(RALNONO_MODULE))
                {
                    RalnonoModule.Get.Ev.IRalnonoModuleGetEv behavior = RalnonoModule.Get.Ev.RalnonoModuleGetEvBehaviorFactory.MakeIRalnonoModuleGetEv(param, entity);
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Errors from the conversion or elsewhere in the branches end here and give
                // default(T) instead of propagating.
                result = default(T);
            }
            return result;
        }
    }
}
