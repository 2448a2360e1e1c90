/*
 * Contract for a behaviour returning a filtered list of RALNONO_ROLE_USER records.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoRoleUser.Get.ListEv
{
    interface IRalnonoRoleUserGetListEv
    {
        List<RALNONO_ROLE_USER> Run();
    }
}
