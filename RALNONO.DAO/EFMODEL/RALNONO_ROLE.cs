/*
 * Property class with no logic: the shared audit and flag columns plus ROLE_CODE and ROLE_NAME,
 * which the control, module and user role views repeat as their own columns.
 */
namespace RALNONO.EFMODEL.DataModels
{
    /// <summary>
    /// A row of the RALNONO_ROLE table.
    /// </summary>
    public partial class RALNONO_ROLE
    {
        public long ID { get; set; }
        public long? CREATE_TIME { get; set; }
        public long? MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public short? IS_ACTIVE { get; set; }
        public short? IS_DELETE { get; set; }
        public string ROLE_CODE { get; set; }
        public string ROLE_NAME { get; set; }
    }
}
