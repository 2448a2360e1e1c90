using System.Configuration;

namespace RALNONO.LibraryConfig
{
    /// <summary>
    /// Addresses and codes of the services this backend calls, read once from the running
    /// program's app settings.
    /// </summary>
    public class WebConfig
    {
        public static readonly string URI_API_SDA = ConfigurationManager.AppSettings["RALNONO.URI_API_SDA"];
        public static readonly string URI_API_RALNONO = ConfigurationManager.AppSettings["RALNONO.URI_API_RALNONO"];
        public static readonly string URI_API_SMS = ConfigurationManager.AppSettings["RALNONO.URI_API_SMS"];
        public static readonly string INTEGRATED_SMS__MERCHANT_CODE = ConfigurationManager.AppSettings["RALNONO.INTEGRATED_SMS__MERCHANT_CODE"];
        public static readonly string INTEGRATED_SMS__SECURITY_CODE = ConfigurationManager.AppSettings["RALNONO.INTEGRATED_SMS__SECURITY_CODE"];
    }
}
