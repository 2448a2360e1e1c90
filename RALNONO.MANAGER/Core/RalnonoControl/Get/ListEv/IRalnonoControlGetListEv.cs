/*
 * Contract for a behaviour whose Run returns a list of RALNONO_CONTROL rows.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoControl.Get.ListEv
{
    interface IRalnonoControlGetListEv
    {
        List<RALNONO_CONTROL> Run();
    }
}
