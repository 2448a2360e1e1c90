/*
 * Contract for a behaviour whose Run returns V_RALNONO_MODULE view rows.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoModule.Get.ListV
{
    interface IRalnonoModuleGetListV
    {
        List<V_RALNONO_MODULE> Run();
    }
}
