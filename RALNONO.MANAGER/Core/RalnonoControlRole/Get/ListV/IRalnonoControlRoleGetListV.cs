/*
 * Contract for a behaviour whose Run returns V_RALNONO_CONTROL_ROLE view rows.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoControlRole.Get.ListV
{
    interface IRalnonoControlRoleGetListV
    {
        List<V_RALNONO_CONTROL_ROLE> Run();
    }
}
