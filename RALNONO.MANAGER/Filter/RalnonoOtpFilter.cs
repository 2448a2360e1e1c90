/*
 * Filter for OTPs by code, type, login name, mobile or expiry. Each property is nullable or a
 * reference, so any of them can stay unset.
 */
using System.Collections.Generic;

namespace RALNONO.Filter
{
    public class RalnonoOtpFilter : FilterBase
    {
        public string OTP_CODE__EXACT { get; set; }
        public long? OTP_TYPE { get; set; }
        /// <summary>
        /// Both the type and the type ID come as a single value and as a list, four separate
        /// properties in all.
        /// </summary>
        public List<long> OTP_TYPEs { get; set; }
        public long? OTP_TYPE_ID { get; set; }
        public List<long> OTP_TYPE_IDs { get; set; }
        public string LOGINNAME__EXACT { get; set; }
        public string MOBILE__EXACT { get; set; }
        public string LOGINNAME_OR_MOBILE__EXACT { get; set; }
        public bool? IS_HAS_EXPIRE { get; set; }
        public long? EXPIRE_DATE__EXACT { get; set; }
    }
}
