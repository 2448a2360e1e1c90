/*
 * Declares the bool-returning Run call for creating an activity log.
 */
namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Create
{
    interface IRalnonoActivityLogCreate
    {
        bool Run();
    }
}
