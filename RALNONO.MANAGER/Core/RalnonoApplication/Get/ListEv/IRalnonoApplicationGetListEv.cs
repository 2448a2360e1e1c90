/*
 * Declares the Run call that returns a list of application rows.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoApplication.Get.ListEv
{
    interface IRalnonoApplicationGetListEv
    {
        List<RALNONO_APPLICATION> Run();
    }
}
