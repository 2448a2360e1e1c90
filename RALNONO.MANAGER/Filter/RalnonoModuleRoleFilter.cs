/*
 * Declares a filter class that inherits everything from FilterBase and adds no members.
 */
namespace RALNONO.Filter
{
    public class RalnonoModuleRoleFilter : FilterBase
    {
    }
}
