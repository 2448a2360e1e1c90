/*
 * Contract for a behaviour that reads one RALNONO_ROLE_BASE record.
 */
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoRole.RoleBase.Get.Ev
{
    interface IRalnonoRoleRoleBaseGetEv
    {
        RALNONO_ROLE_BASE Run();
    }
}
