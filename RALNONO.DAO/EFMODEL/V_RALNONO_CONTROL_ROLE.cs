/*
 * Read-side class with no logic: each row pairs CONTROL_ID with ROLE_ID and carries the control's
 * code and name and the role's code and name on the same row, so no further lookup is needed to
 * show them.
 */
namespace RALNONO.EFMODEL.DataModels
{
    /// <summary>
    /// A row of the V_RALNONO_CONTROL_ROLE view.
    /// </summary>
    public partial class V_RALNONO_CONTROL_ROLE
    {
        public long ID { get; set; }
        public long? CREATE_TIME { get; set; }
        public long? MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public short? IS_ACTIVE { get; set; }
        public long CONTROL_ID { get; set; }
        public long ROLE_ID { get; set; }
        public string CONTROL_CODE { get; set; }
        public string CONTROL_NAME { get; set; }
        public string ROLE_CODE { get; set; }
        public string ROLE_NAME { get; set; }
    }
}
