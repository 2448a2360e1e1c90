namespace RALNONO.SDO
{
    /// <summary>
    /// A code sent to the registered mobile of a login name.
    /// </summary>
    public class OtpRequiredSDO
    {
        public string LoginName { get; set; }
        public string Mobile { get; set; }
        public string ApplicationCode { get; set; }
    }

    /// <summary>
    /// A code sent to a mobile.
    /// </summary>
    public class OtpRequiredOnlySDO
    {
        public string Mobile { get; set; }
        public string ApplicationCode { get; set; }
    }

    /// <summary>
    /// A code sent to a mobile in the caller's message format, used when the application has no template.
    /// </summary>
    public class OtpRequiredOnlyWithMessageSDO
    {
        public string Mobile { get; set; }
        public string ApplicationCode { get; set; }
        public string Message_Format { get; set; }
    }

    /// <summary>
    /// A code to check against the OTPs stored for a mobile or login name.
    /// </summary>
    public class OtpVerifySDO
    {
        public string LoginName { get; set; }
        public string Mobile { get; set; }
        public string OtpCode { get; set; }
    }
}
