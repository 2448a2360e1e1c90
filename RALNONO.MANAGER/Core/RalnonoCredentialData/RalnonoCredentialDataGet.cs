/*
 * Backs RalnonoCredentialDataBO.Get with two reads over the same stored data. Execute<T> compares
 * T exactly: List<RALNONO_CREDENTIAL_DATA> goes to the list factory and RALNONO_CREDENTIAL_DATA
 * goes to the single-row factory. Any other T returns default(T) without calling either factory.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoCredentialData
{
    /// <summary>
    /// Read dispatcher: the exact result type T chooses the behaviour; any other T gives default(T).
    /// </summary>
    class RalnonoCredentialDataGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal RalnonoCredentialDataGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                // T alone picks the branch, so the data must suit it. For example, a
                // RalnonoCredentialDataFilterQuery with T = RALNONO_CREDENTIAL_DATA reaches the
                // single-row factory, which rejects it and yields null.
                if (typeof(T) == typeof(List<RALNONO_CREDENTIAL_DATA>))
                {
                    RalnonoCredentialData.Get.ListEv.IRalnonoCredentialDataGetListEv behavior = RalnonoCredentialData.Get.ListEv.RalnonoCredentialDataGetListEvBehaviorFactory.MakeIRalnonoCredentialDataGetListEv(param, entity);
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(RALNONO_CREDENTIAL_DATA))
                {
                    RalnonoCredentialData.Get.Ev.IRalnonoCredentialDataGetEv behavior = RalnonoCredentialData.Get.Ev.RalnonoCredentialDataGetEvBehaviorFactory.MakeIRalnonoCredentialDataGetEv(param, entity);
                    // A null row from Run stays null after the conversion, as Convert.ChangeType
                    // returns null for a null value and a reference type.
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
