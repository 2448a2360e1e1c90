/*
 * Declares the Run call that returns one activity-log row.
 */
namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Get.Ev
{
    interface IRalnonoActivityLogGetEv
    {
        RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG Run();
    }
}
