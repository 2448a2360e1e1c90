/*
 * Declares the Run call that returns a list of activity-log rows.
 */
namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Get.ListEv
{
    interface IRalnonoActivityLogGetListEv
    {
        System.Collections.Generic.List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> Run();
    }
}
