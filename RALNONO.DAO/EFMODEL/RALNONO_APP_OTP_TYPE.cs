/*
 * The shared columns plus two ids and an SMS template code; only the filter Get route serves it.
 */
namespace RALNONO.EFMODEL.DataModels
{
    /// <summary>
    /// A row of the RALNONO_APP_OTP_TYPE table.
    /// </summary>
    public partial class RALNONO_APP_OTP_TYPE
    {
        public long ID { get; set; }
        public long? CREATE_TIME { get; set; }
        public long? MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public short? IS_ACTIVE { get; set; }
        public short? IS_DELETE { get; set; }
        public long APPLICATION_ID { get; set; }
        public long OTP_TYPE_ID { get; set; }
        /// <summary>
        /// A nullable string; nothing in this class ties it to another table.
        /// </summary>
        public string SMS_TEMPLATE_CODE { get; set; }
    }
}
