/*
 * Holds the view filter query given to the V_RALNONO_MODULE_ROLE list behaviour by its factory.
 */
namespace RALNONO.MANAGER.Core.RalnonoModuleRole.Get.ListV
{
    partial class RalnonoModuleRoleGetListVBehaviorByViewFilterQuery
    {
        private RalnonoModuleRoleViewFilterQuery filterQuery;
    }
}
