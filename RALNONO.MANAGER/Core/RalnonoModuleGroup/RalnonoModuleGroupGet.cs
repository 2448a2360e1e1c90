/*
 * Answers a typed read for module groups by picking a lookup from the requested result type T. The
 * factory for that lookup then checks the stored data. A list T goes to the filter-query factory,
 * and a single RALNONO_MODULE_GROUP goes to the by-id factory. If a factory rejects the data it
 * returns null, and the result is default(T).
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoModuleGroup
{
    /// <summary>
    /// Read dispatcher: the exact result type T chooses the behaviour; any other T gives default(T).
    /// </summary>
    class RalnonoModuleGroupGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal RalnonoModuleGroupGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                if (typeof(T) == typeof(List<RALNONO_MODULE_GROUP>))
                {
                    RalnonoModuleGroup.Get.ListEv.IRalnonoModuleGroupGetListEv behavior = RalnonoModuleGroup.Get.ListEv.RalnonoModuleGroupGetListEvBehaviorFactory.MakeIRalnonoModuleGroupGetListEv(param, entity);
                    // Convert.ChangeType hands back the list itself, because its type already is
                    // T. A null from Run stays null.
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(RALNONO_MODULE_GROUP))
                {
                    RalnonoModuleGroup.Get.Ev.IRalnonoModuleGroupGetEv behavior = RalnonoModuleGroup.Get.Ev.RalnonoModuleGroupGetEvBehaviorFactory.MakeIRalnonoModuleGroupGetEv(param, entity);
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
