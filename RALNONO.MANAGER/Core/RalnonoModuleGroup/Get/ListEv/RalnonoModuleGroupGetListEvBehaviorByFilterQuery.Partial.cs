/*
 * Holds the filter query given to the module group list behaviour by its factory.
 */
namespace RALNONO.MANAGER.Core.RalnonoModuleGroup.Get.ListEv
{
    partial class RalnonoModuleGroupGetListEvBehaviorByFilterQuery
    {
        private RalnonoModuleGroupFilterQuery filterQuery;
    }
}
