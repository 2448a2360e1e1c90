/*
 * Filter for role-user links by user ID or role ID.
 */
namespace RALNONO.Filter
{
    public class RalnonoRoleUserFilter : FilterBase
    {
        public long? USER_ID { get; set; }
        public long? ROLE_ID { get; set; }
    }
}
