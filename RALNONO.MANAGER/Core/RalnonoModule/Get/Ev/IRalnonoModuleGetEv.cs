/*
 * Contract for a behaviour whose Run returns a single RALNONO_MODULE row.
 */
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoModule.Get.Ev
{
    interface IRalnonoModuleGetEv
    {
        RALNONO_MODULE Run();
    }
}
