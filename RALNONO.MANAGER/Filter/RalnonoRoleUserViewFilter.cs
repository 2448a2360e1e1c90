/*
 * Filter for the role-user view; user and role can be given by ID or by LOGINNAME and ROLE_CODE.
 */
namespace RALNONO.Filter
{
    public class RalnonoRoleUserViewFilter : FilterBase
    {
        public long? USER_ID { get; set; }
        public long? ROLE_ID { get; set; }
        public string LOGINNAME { get; set; }
        public string ROLE_CODE { get; set; }
        public string KEY_WORD { get; set; }
    }
}
