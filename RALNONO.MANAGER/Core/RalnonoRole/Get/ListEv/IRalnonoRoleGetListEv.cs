/*
 * Contract for a behaviour returning a filtered list of RALNONO_ROLE records.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoRole.Get.ListEv
{
    interface IRalnonoRoleGetListEv
    {
        List<RALNONO_ROLE> Run();
    }
}
