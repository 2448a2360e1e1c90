/*
 * Sends a read of application data to one of two behaviours, chosen by the exact result type the
 * caller asks for. The caller's data and the shared param go to a factory that builds the
 * behaviour, and the behaviour's Run result is converted to T. Any exception is logged and becomes
 * default(T), so nothing is thrown to the caller.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoApplication
{
    /// <summary>
    /// Read dispatcher: the exact result type T chooses the behaviour; any other T gives default(T).
    /// </summary>
    class RalnonoApplicationGet : BeanObjectBase, IDelegacyT
    {
        /// <summary>
        /// Only forwarded to the factories, so the shape it must have depends on which T is
        /// requested.
        /// </summary>
        private object entity;

        internal RalnonoApplicationGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                // The match is exact: asking for a base or interface type such as
                // IList<RALNONO_APPLICATION> matches neither branch.
                if (typeof(T) == typeof(List<RALNONO_APPLICATION>))
                {
                    RalnonoApplication.Get.ListEv.IRalnonoApplicationGetListEv behavior = RalnonoApplication.Get.ListEv.RalnonoApplicationGetListEvBehaviorFactory.MakeIRalnonoApplicationGetListEv(param, entity);
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(RALNONO_APPLICATION))
                {
                    RalnonoApplication.Get.Ev.IRalnonoApplicationGetEv behavior = RalnonoApplication.Get.Ev.RalnonoApplicationGetEvBehaviorFactory.MakeIRalnonoApplicationGetEv(param, entity);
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
