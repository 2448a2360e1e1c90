/*
 * Contract for running an OTP request, reporting success as a bool.
 */
namespace RALNONO.MANAGER.Core.RalnonoOtp.OtpRequiredOnly
{
    interface IRalnonoOtpOtpRequiredOnly
    {
        bool Run();
    }
}
