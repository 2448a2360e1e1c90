/*
 * Contract for a behaviour returning a filtered list of RALNONO_ROLE_BASE records.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoRole.RoleBase.Get.ListEv
{
    interface IRalnonoRoleRoleBaseGetListEv
    {
        List<RALNONO_ROLE_BASE> Run();
    }
}
