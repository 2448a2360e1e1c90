/*
 * Filter for role-based rows by ROLE_ID, beyond FilterBase's criteria.
 */
namespace RALNONO.Filter
{
    public class RalnonoRoleBaseFilter : FilterBase
    {
        public long? ROLE_ID { get; set; }
    }
}
