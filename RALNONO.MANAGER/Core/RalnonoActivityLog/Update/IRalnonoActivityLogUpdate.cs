/*
 * Declares the bool-returning Run call for updating an activity log.
 */
namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Update
{
    interface IRalnonoActivityLogUpdate
    {
        bool Run();
    }
}
