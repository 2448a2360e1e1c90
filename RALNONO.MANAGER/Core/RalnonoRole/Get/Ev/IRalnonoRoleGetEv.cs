/*
 * Contract for a behaviour that reads one RALNONO_ROLE record.
 */
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoRole.Get.Ev
{
    interface IRalnonoRoleGetEv
    {
        RALNONO_ROLE Run();
    }
}
