/*
 * Filter for activity logs, adding nothing to FilterBase's shared criteria.
 */
namespace RALNONO.Filter
{
    public class RalnonoActivityLogFilter : FilterBase
    {
    }
}
