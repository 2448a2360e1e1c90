/*
 * Picks and runs the OTP-type read behaviour that matches the requested result type T. Only
 * List<RALNONO_OTP_TYPE> is handled, so every other T returns default(T).
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoOtpType
{
    /// <summary>
    /// Read dispatcher: the exact result type T chooses the behaviour; any other T gives default(T).
    /// </summary>
    class RalnonoOtpTypeGet : BeanObjectBase, IDelegacyT
    {
        /// <summary>
        /// The caller's data, passed on unchanged to the behaviour factory, which checks its
        /// runtime type.
        /// </summary>
        private object entity;

        internal RalnonoOtpTypeGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                if (typeof(T) == typeof(List<RALNONO_OTP_TYPE>))
                {
                    RalnonoOtpType.Get.ListEv.IRalnonoOtpTypeGetListEv behavior = RalnonoOtpType.Get.ListEv.RalnonoOtpTypeGetListEvBehaviorFactory.MakeIRalnonoOtpTypeGetListEv(param, entity);
                    // A null behaviour means the factory rejected the data. Run's list already has
                    // type T, so ChangeType hands it back as is.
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
