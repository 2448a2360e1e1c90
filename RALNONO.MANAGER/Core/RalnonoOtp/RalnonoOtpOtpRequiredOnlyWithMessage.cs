/*
 * Gates and runs an OTP request with a caller-shaped message. Execute checks the stored data's
 * runtime type against TypeCollection.RalnonoOtp. It then asks the OtpRequiredOnlyWithMessage
 * factory for a behaviour and returns its Run result.
 */
using System;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.MANAGER.Base;

namespace RALNONO.MANAGER.Core.RalnonoOtp
{
    /// <summary>
    /// Sends an OTP request in the caller's message format to the behaviour the factory builds for the data.
    /// </summary>
    class RalnonoOtpOtpRequiredOnlyWithMessage : BeanObjectBase, IDelegacy
    {
        private object entity;

        internal RalnonoOtpOtpRequiredOnlyWithMessage(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        bool IDelegacy.Execute()
        {
            bool result = false;
            try
            {
                // If the type is not in the collection, nothing is called and false is returned.
                // Null data throws here, is logged and yields false.
                if (TypeCollection.RalnonoOtp.Contains(this.entity.GetType()))
                {
                    RalnonoOtp.OtpRequiredOnlyWithMessage.IRalnonoOtpOtpRequiredOnlyWithMessage behavior = RalnonoOtp.OtpRequiredOnlyWithMessage.RalnonoOtpOtpRequiredOnlyWithMessageBehaviorFactory.MakeIRalnonoOtpOtpRequiredOnlyWithMessage(param, entity);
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
