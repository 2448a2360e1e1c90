/*
 * Adds the view filter query field to the tree behaviour.
 */
namespace RALNONO.MANAGER.Core.RalnonoRoleUser.Get.ListForTree
{
    partial class RalnonoRoleUserGetListForTreeBehaviorByFilterQuery
    {
        private RalnonoRoleUserViewFilterQuery filterQuery;
    }
}
