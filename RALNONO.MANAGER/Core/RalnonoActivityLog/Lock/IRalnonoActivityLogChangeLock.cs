/*
 * Declares the bool-returning Run call that toggles an activity log's lock.
 */
namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Lock
{
    interface IRalnonoActivityLogChangeLock
    {
        bool Run();
    }
}
