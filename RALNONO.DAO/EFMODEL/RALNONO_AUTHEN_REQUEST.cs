/*
 * The shared columns plus an authentication code, an author system code and an issued flag; the
 * RalnonoAuthenRequest/Get route goes through RalnonoAuthenRequestGet rather than a BO.
 */
namespace RALNONO.EFMODEL.DataModels
{
    /// <summary>
    /// A row of the RALNONO_AUTHEN_REQUEST table.
    /// </summary>
    public partial class RALNONO_AUTHEN_REQUEST
    {
        public long ID { get; set; }
        public long? CREATE_TIME { get; set; }
        public long? MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public short? IS_ACTIVE { get; set; }
        public short? IS_DELETE { get; set; }
        public string AUTHENTICATION_CODE { get; set; }
        public string TDL_AUTHOR_SYSTEM_CODE { get; set; }
        /// <summary>
        /// BridgeDAO gives a default only to IS_ACTIVE, so a new row without this flag keeps null.
        /// </summary>
        public short? IS_ISSUED_TOKEN { get; set; }
    }
}
