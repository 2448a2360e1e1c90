/*
 * Contract for a behaviour whose Run returns a single RALNONO_CREDENTIAL_DATA row.
 */
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoCredentialData.Get.Ev
{
    interface IRalnonoCredentialDataGetEv
    {
        RALNONO_CREDENTIAL_DATA Run();
    }
}
