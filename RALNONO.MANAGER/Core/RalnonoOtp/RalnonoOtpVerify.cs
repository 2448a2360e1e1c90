/*
 * Gates and runs an OTP check. When the data's runtime type is in TypeCollection.RalnonoOtp,
 * Execute gets a verifier from the OtpVerify factory and returns its Run result.
 */
using System;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.MANAGER.Base;

namespace RALNONO.MANAGER.Core.RalnonoOtp
{
    /// <summary>
    /// Sends an OTP check to the behaviour the factory builds for the data.
    /// </summary>
    class RalnonoOtpVerify : BeanObjectBase, IDelegacy
    {
        private object entity;

        internal RalnonoOtpVerify(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        bool IDelegacy.Execute()
        {
            bool result = false;
            try
            {
                // An unlisted type returns false without reaching the factory. Null data throws on
                // GetType and is logged as false.
                if (TypeCollection.RalnonoOtp.Contains(this.entity.GetType()))
                {
                    RalnonoOtp.OtpVerify.IRalnonoOtpVerify behavior = RalnonoOtp.OtpVerify.RalnonoOtpVerifyBehaviorFactory.MakeIRalnonoOtpVerify(param, entity);
                    result = behavior != null ? behavior.Run() : false;
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
