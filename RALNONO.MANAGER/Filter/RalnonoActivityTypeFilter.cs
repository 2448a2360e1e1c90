/*
 * Filter for activity types, adding nothing to FilterBase's shared criteria.
 */
namespace RALNONO.Filter
{
    public class RalnonoActivityTypeFilter : FilterBase
    {
    }
}
