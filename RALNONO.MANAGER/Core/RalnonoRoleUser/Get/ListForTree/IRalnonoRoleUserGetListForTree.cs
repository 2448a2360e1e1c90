/*
 * Contract for a behaviour returning role-user SDO rows for a tree.
 */
using RALNONO.SDO;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoRoleUser.Get.ListForTree
{
    interface IRalnonoRoleUserGetListForTree
    {
        List<RalnonoRoleUserSDO> Run();
    }
}
