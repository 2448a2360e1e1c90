/*
 * Contract for running an OTP request, reporting success as a bool.
 */
namespace RALNONO.MANAGER.Core.RalnonoOtp.OtpRequiredOnlyWithMessage
{
    interface IRalnonoOtpOtpRequiredOnlyWithMessage
    {
        bool Run();
    }
}
