/*
 * Holds the filter query given to the module role list behaviour by its factory.
 */
namespace RALNONO.MANAGER.Core.RalnonoModuleRole.Get.ListEv
{
    partial class RalnonoModuleRoleGetListEvBehaviorByFilterQuery
    {
        private RalnonoModuleRoleFilterQuery filterQuery;
    }
}
