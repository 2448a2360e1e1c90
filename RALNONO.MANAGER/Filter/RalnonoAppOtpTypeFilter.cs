/*
 * Filter for application-OTP type links, adding application and OTP-type IDs to FilterBase.
 */
namespace RALNONO.Filter
{
    public class RalnonoAppOtpTypeFilter : FilterBase
    {
        public long? APPLICSTION_ID { get; set; }
        public long? APPLICATION_ID { get; set; }
        public long? OTP_TYPE_ID { get; set; }
    }
}
