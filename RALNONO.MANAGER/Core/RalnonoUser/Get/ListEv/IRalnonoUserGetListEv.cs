/*
 * Contract for a behaviour returning a filtered list of RALNONO_USER records.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoUser.Get.ListEv
{
    interface IRalnonoUserGetListEv
    {
        List<RALNONO_USER> Run();
    }
}
