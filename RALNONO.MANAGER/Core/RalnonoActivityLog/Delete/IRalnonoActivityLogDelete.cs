/*
 * Declares the bool-returning Run call for deleting an activity log.
 */
namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Delete
{
    interface IRalnonoActivityLogDelete
    {
        bool Run();
    }
}
