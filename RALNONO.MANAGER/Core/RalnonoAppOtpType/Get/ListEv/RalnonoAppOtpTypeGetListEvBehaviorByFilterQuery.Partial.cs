/*
 * Adds the app OTP type filter query field to the list behaviour.
 */
namespace RALNONO.MANAGER.Core.RalnonoAppOtpType.Get.ListEv
{
    partial class RalnonoAppOtpTypeGetListEvBehaviorByFilterQuery
    {
        private RalnonoAppOtpTypeFilterQuery filterQuery;
    }
}
