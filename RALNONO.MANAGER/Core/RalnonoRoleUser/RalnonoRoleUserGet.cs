/*
 * Chooses the role-user read by the exact requested type. List<RALNONO_ROLE_USER> runs the
 * filter-query list behaviour and List<RalnonoRoleUserSDO> runs the tree behaviour. The data must
 * match what the chosen factory expects, so pairing the SDO type with a plain filter query gives
 * null from the factory and default(T) here.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoRoleUser
{
    /// <summary>
    /// Read dispatcher: the exact result type T chooses the behaviour; any other T gives default(T).
    /// </summary>
    class RalnonoRoleUserGet : BeanObjectBase, IDelegacyT
    {
        /// <summary>
        /// The caller data, type-checked only by the factory picked below.
        /// </summary>
        private object entity;

        internal RalnonoRoleUserGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                if (typeof(T) == typeof(List<RALNONO_ROLE_USER>))
                {
                    RalnonoRoleUser.Get.ListEv.IRalnonoRoleUserGetListEv behavior = RalnonoRoleUser.Get.ListEv.RalnonoRoleUserGetListEvBehaviorFactory.MakeIRalnonoRoleUserGetListEv(param, entity);
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(List<RALNONO.SDO.RalnonoRoleUserSDO>))
                {
                    RalnonoRoleUser.Get.ListForTree.IRalnonoRoleUserGetListForTree behavior = RalnonoRoleUser.Get.ListForTree.RalnonoRoleUserGetListForTreeBehaviorFactory.MakeIRalnonoRoleUserGetListForTree(param, entity);
                    // The SDO list already has type T, so ChangeType returns it as is, and a null
                    // from Run passes through.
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
