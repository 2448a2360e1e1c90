/*
 * Contract for a behaviour whose Run returns a list of RALNONO_CREDENTIAL_DATA rows.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoCredentialData.Get.ListEv
{
    interface IRalnonoCredentialDataGetListEv
    {
        List<RALNONO_CREDENTIAL_DATA> Run();
    }
}
