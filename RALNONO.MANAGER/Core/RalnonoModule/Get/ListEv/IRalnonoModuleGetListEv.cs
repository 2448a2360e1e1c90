/*
 * Contract for a behaviour whose Run returns a list of RALNONO_MODULE rows.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoModule.Get.ListEv
{
    interface IRalnonoModuleGetListEv
    {
        List<RALNONO_MODULE> Run();
    }
}
