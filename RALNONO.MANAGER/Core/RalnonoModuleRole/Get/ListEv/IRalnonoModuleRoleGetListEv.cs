/*
 * Contract for reading a list of module role records.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoModuleRole.Get.ListEv
{
    interface IRalnonoModuleRoleGetListEv
    {
        List<RALNONO_MODULE_ROLE> Run();
    }
}
