/*
 * Contract for reading a list of module group records.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoModuleGroup.Get.ListEv
{
    interface IRalnonoModuleGroupGetListEv
    {
        List<RALNONO_MODULE_GROUP> Run();
    }
}
