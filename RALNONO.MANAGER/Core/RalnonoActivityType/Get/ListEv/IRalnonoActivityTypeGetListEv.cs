/*
 * Declares the Run call that returns a list of activity-type rows.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoActivityType.Get.ListEv
{
    interface IRalnonoActivityTypeGetListEv
    {
        List<RALNONO_ACTIVITY_TYPE> Run();
    }
}
