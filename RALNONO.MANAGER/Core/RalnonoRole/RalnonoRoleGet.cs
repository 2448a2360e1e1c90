/*
 * Routes a role read to one of two behaviours by the exact requested type. List<RALNONO_ROLE> goes
 * to the filter-query list factory and RALNONO_ROLE to the by-ID factory. Each factory checks the
 * data's runtime type and returns null on a mismatch, which becomes default(T) here.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoRole
{
    /// <summary>
    /// Read dispatcher: the exact result type T chooses the behaviour; any other T gives default(T).
    /// </summary>
    class RalnonoRoleGet : BeanObjectBase, IDelegacyT
    {
        /// <summary>
        /// The raw caller data, left unchecked here so that each factory judges it.
        /// </summary>
        private object entity;

        internal RalnonoRoleGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                // typeof equality is exact, so asking for IEnumerable or a derived list type
                // matches neither branch.
                if (typeof(T) == typeof(List<RALNONO_ROLE>))
                {
                    RalnonoRole.Get.ListEv.IRalnonoRoleGetListEv behavior = RalnonoRole.Get.ListEv.RalnonoRoleGetListEvBehaviorFactory.MakeIRalnonoRoleGetListEv(param, entity);
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(RALNONO_ROLE))
                {
                    RalnonoRole.Get.Ev.IRalnonoRoleGetEv behavior = RalnonoRole.Get.Ev.RalnonoRoleGetEvBehaviorFactory.MakeIRalnonoRoleGetEv(param, entity);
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
