/*
 * Declares the Run call that returns a list of application role rows.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoApplicationRole.Get.ListEv
{
    interface IRalnonoApplicationRoleGetListEv
    {
        List<RALNONO_APPLICATION_ROLE> Run();
    }
}
