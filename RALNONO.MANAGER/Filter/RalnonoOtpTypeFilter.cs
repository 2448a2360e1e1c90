/*
 * Filter for OTP types, adding nothing to FilterBase's shared criteria.
 */
namespace RALNONO.Filter
{
    public class RalnonoOtpTypeFilter : FilterBase
    {
    }
}
