/*
 * Contract for running an OTP request, reporting success as a bool.
 */
namespace RALNONO.MANAGER.Core.RalnonoOtp.OtpRequired
{
    interface IRalnonoOtpOtpRequired
    {
        bool Run();
    }
}
