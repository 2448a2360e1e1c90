/*
 * Contract for reading a list of OTP type records.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoOtpType.Get.ListEv
{
    interface IRalnonoOtpTypeGetListEv
    {
        List<RALNONO_OTP_TYPE> Run();
    }
}
