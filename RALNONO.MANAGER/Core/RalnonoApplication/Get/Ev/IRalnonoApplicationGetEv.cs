/*
 * Declares the Run call that returns a single application row.
 */
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoApplication.Get.Ev
{
    interface IRalnonoApplicationGetEv
    {
        RALNONO_APPLICATION Run();
    }
}
