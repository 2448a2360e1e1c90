/*
 * Declares the Run call that returns a list of app OTP type rows.
 */
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoAppOtpType.Get.ListEv
{
    interface IRalnonoAppOtpTypeGetListEv
    {
        List<RALNONO_APP_OTP_TYPE> Run();
    }
}
