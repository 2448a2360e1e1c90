/*
 * Filter for the application-role view by application ID or role ID.
 */
namespace RALNONO.Filter
{
    public class RalnonoApplicationRoleViewFilter : FilterBase
    {
        public long? APPLICATION_ID { get; set; }
        public long? ROLE_ID { get; set; }
    }
}
