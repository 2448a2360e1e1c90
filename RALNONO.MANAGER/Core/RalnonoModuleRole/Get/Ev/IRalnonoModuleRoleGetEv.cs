/*
 * Contract for reading one module role record by itself.
 */
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoModuleRole.Get.Ev
{
    interface IRalnonoModuleRoleGetEv
    {
        RALNONO_MODULE_ROLE Run();
    }
}
