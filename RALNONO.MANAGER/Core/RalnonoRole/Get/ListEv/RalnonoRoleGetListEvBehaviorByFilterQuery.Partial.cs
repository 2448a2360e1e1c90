/*
 * Adds the filter query field to the partial role list behaviour.
 */
namespace RALNONO.MANAGER.Core.RalnonoRole.Get.ListEv
{
    partial class RalnonoRoleGetListEvBehaviorByFilterQuery
    {
        private RALNONO.MANAGER.Core.RalnonoRole.Get.RalnonoRoleFilterQuery filterQuery;
    }
}
