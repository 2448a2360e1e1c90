/*
 * Read-side class with no logic: each row pairs MODULE_ID with ROLE_ID and adds the module's name
 * and link, its APPLICATION_ID with that application's code and name, and the role's code and
 * name. The three ID columns are non-nullable longs.
 */
namespace RALNONO.EFMODEL.DataModels
{
    /// <summary>
    /// A row of the V_RALNONO_MODULE_ROLE view.
    /// </summary>
    public partial class V_RALNONO_MODULE_ROLE
    {
        public long ID { get; set; }
        public long? CREATE_TIME { get; set; }
        public long? MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public short? IS_ACTIVE { get; set; }
        public long MODULE_ID { get; set; }
        public long ROLE_ID { get; set; }
        public string MODULE_NAME { get; set; }
        public string MODULE_LINK { get; set; }
        public long APPLICATION_ID { get; set; }
        public string APPLICATION_CODE { get; set; }
        public string APPLICATION_NAME { get; set; }
        public string ROLE_CODE { get; set; }
        public string ROLE_NAME { get; set; }
    }
}
