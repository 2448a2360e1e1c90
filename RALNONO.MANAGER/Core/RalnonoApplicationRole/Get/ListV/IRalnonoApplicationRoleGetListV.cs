/*
 * Contract for one way of reading a list of V_RALNONO_APPLICATION_ROLE rows through Run.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoApplicationRole.Get.ListV
{
    interface IRalnonoApplicationRoleGetListV
    {
        List<V_RALNONO_APPLICATION_ROLE> Run();
    }
}
