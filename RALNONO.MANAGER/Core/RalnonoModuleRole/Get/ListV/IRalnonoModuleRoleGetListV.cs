/*
 * Contract for reading a list of V_RALNONO_MODULE_ROLE records.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoModuleRole.Get.ListV
{
    interface IRalnonoModuleRoleGetListV
    {
        List<V_RALNONO_MODULE_ROLE> Run();
    }
}
