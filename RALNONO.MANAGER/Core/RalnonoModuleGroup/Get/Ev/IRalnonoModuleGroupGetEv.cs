/*
 * Contract for reading one module group record by itself.
 */
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoModuleGroup.Get.Ev
{
    interface IRalnonoModuleGroupGetEv
    {
        RALNONO_MODULE_GROUP Run();
    }
}
