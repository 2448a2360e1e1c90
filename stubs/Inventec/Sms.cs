// Stand-in for the SMS service's contract SMS.SDO: the request and the answer of /api/SmsMt/Send,
// with the members this project uses.
using System.Collections.Generic;

namespace SMS.SDO
{
    public class SmsMtSendSDO
    {
        public string Mobile { get; set; }
        public string MerchantCode { get; set; }
        public string SecurityCode { get; set; }
        /// <summary>
        /// The text to send, with {KEY} places that ContentParams fill.
        /// </summary>
        public string TemplateCode { get; set; }
        public List<SmsContentParamSDO> ContentParams { get; set; }
    }

    public class SmsContentParamSDO
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class SmsMtSendResponseSDO
    {
        /// <summary>
        /// "00" when the text was sent.
        /// </summary>
        public string ResponseCode { get; set; }
    }
}
