/*
 * Declares the filter held by the RALNONO_CONTROL list reader built from a
 * RalnonoControlFilterQuery.
 */
namespace RALNONO.MANAGER.Core.RalnonoControl.Get.ListEv
{
    partial class RalnonoControlGetListEvBehaviorByFilterQuery
    {
        private RalnonoControlFilterQuery filterQuery;
    }
}
