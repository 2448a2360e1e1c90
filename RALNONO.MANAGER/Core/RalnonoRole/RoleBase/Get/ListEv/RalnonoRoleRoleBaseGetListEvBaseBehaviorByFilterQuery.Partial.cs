/*
 * Adds the list-base filter query field to the role-base list behaviour.
 */
namespace RALNONO.MANAGER.Core.RalnonoRole.RoleBase.Get.ListEv
{
    partial class RalnonoRoleRoleBaseGetListEvBaseBehaviorByFilterQuery
    {
        private RalnonoRoleListBaseFilterQuery filterQuery;
    }
}
