/*
 * Filter for role-author links by role ID or author system ID.
 */
namespace RALNONO.Filter
{
    public class RalnonoRoleAuthorFilter : FilterBase
    {
        public long? ROLE_ID { get; set; }
        public long? AUTHOR_SYSTEM_ID { get; set; }
    }
}
