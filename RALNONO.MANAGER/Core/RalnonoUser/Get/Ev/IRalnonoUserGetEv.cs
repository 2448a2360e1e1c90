/*
 * Contract for a behaviour that reads one RALNONO_USER record.
 */
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoUser.Get.Ev
{
    interface IRalnonoUserGetEv
    {
        RALNONO_USER Run();
    }
}
