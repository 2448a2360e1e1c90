/*
 * Dispatches a role-base read by the exact requested type. List<RALNONO_ROLE_BASE> uses the
 * list-base filter-query factory and RALNONO_ROLE_BASE uses the by-ID factory, both from the
 * RalnonoRole.RoleBase namespace. A factory that rejects the data returns null and the result
 * stays default(T), and exceptions are logged and also give default(T).
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoRoleBase
{
    /// <summary>
    /// Read dispatcher: the exact result type T chooses the behaviour; any other T gives default(T).
    /// </summary>
    class RalnonoRoleBaseGet : BeanObjectBase, IDelegacyT
    {
        /// <summary>
        /// The caller data, kept as is; the chosen factory checks its type.
        /// </summary>
        private object entity;

        internal RalnonoRoleBaseGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                if (typeof(T) == typeof(List<RALNONO_ROLE_BASE>))
                {
                    RalnonoRole.RoleBase.Get.ListEv.IRalnonoRoleRoleBaseGetListEv behavior = RalnonoRole.RoleBase.Get.ListEv.RalnonoRoleRoleBaseGetListEvBehaviorFactory.MakeIRalnonoRoleRoleBaseGetListEv(param, entity);
                    // The list already has type T, so ChangeType returns it unchanged, and a null
                    // from Run stays null.
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(RALNONO_ROLE_BASE))
                {
                    RalnonoRole.RoleBase.Get.Ev.IRalnonoRoleRoleBaseGetEv behavior = RalnonoRole.RoleBase.Get.Ev.RalnonoRoleRoleBaseGetEvBehaviorFactory.MakeIRalnonoRoleRoleBaseGetEv(param, entity);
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
