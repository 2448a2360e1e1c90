/*
 * Adds the filter query field to the user list behaviour.
 */
namespace RALNONO.MANAGER.Core.RalnonoUser.Get.ListEv
{
    partial class RalnonoUserGetListEvBehaviorByFilterQuery
    {
        private RalnonoUserFilterQuery filterQuery;
    }
}
