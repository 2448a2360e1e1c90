/*
 * Contract for checking an OTP code, returning whether it passes.
 */
namespace RALNONO.MANAGER.Core.RalnonoOtp.OtpVerify
{
    interface IRalnonoOtpVerify
    {
        bool Run();
    }
}
