/*
 * Answers a typed read for module roles by matching the requested result type T against three
 * exact types, each tied to its own factory. List of RALNONO_MODULE_ROLE needs a
 * RalnonoModuleRoleFilterQuery, and list of V_RALNONO_MODULE_ROLE needs a
 * RalnonoModuleRoleViewFilterQuery. A single RALNONO_MODULE_ROLE needs a long id. If the factory
 * refuses the stored data, the result is default(T).
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoModuleRole
{
    /// <summary>
    /// Read dispatcher: the exact result type T chooses the behaviour; any other T gives default(T).
    /// </summary>
    class RalnonoModuleRoleGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal RalnonoModuleRoleGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                // Types are compared exactly. A T such as IEnumerable of RALNONO_MODULE_ROLE
                // matches no branch and returns default(T) without calling any factory.
                if (typeof(T) == typeof(List<RALNONO_MODULE_ROLE>))
                {
                    RalnonoModuleRole.Get.ListEv.IRalnonoModuleRoleGetListEv behavior = RalnonoModuleRole.Get.ListEv.RalnonoModuleRoleGetListEvBehaviorFactory.MakeIRalnonoModuleRoleGetListEv(param, entity);
                    // Convert.ChangeType returns the list unchanged, since its type is already T.
                    // A null from Run stays null.
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(List<V_RALNONO_MODULE_ROLE>))
                {
                    RalnonoModuleRole.Get.ListV.IRalnonoModuleRoleGetListV behavior = RalnonoModuleRole.Get.ListV.RalnonoModuleRoleGetListVBehaviorFactory.MakeIRalnonoModuleRoleGetListV(param, entity);
                    // Passing a RalnonoModuleRoleFilterQuery with this T makes the ListV factory
                    // return null, so the result is default(T).
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(RALNONO_MODULE_ROLE))
                {
                    RalnonoModuleRole.Get.Ev.IRalnonoModuleRoleGetEv behavior = RalnonoModuleRole.Get.Ev.RalnonoModuleRoleGetEvBehaviorFactory.MakeIRalnonoModuleRoleGetEv(param, entity);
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
