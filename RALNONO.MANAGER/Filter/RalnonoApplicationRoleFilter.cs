/*
 * Filter for application-role links by application ID or role ID.
 */
namespace RALNONO.Filter
{
    public class RalnonoApplicationRoleFilter : FilterBase
    {
        public long? APPLICATION_ID { get; set; }
        public long? ROLE_ID { get; set; }
    }
}
