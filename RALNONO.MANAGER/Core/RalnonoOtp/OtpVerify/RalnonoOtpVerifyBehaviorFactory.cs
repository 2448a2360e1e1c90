/*
 * Creates the OTP verification behavior from untyped request data, accepting only an object whose
 * runtime type is exactly OtpVerifySDO. Null data, other types and subclasses give null, with
 * SYSTEM_ERROR_3 set on the param and the data logged. Any other exception is logged and also
 * returns null.
 */
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoOtp.OtpVerify
{
    class RalnonoOtpVerifyBehaviorFactory
    {
        internal static IRalnonoOtpVerify MakeIRalnonoOtpVerify(CommonParam param, object data)
        {
            IRalnonoOtpVerify result = null;
            try
            {
                if (data.GetType() == typeof(RALNONO.SDO.OtpVerifySDO))
                {
                    result = new RalnonoOtpVerifyBehaviorEv(param, (RALNONO.SDO.OtpVerifySDO)data);
                }

                // The explicit throw sends an unmatched type into the same catch as null data, so
                // both cases set the bug code.
                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                MANAGER.Base.BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.SYSTEM_ERROR_3);
                Inventec.Common.Logging.LogSystem.Error("Factory khong khoi tao duoc doi tuong."
                    + (data != null ? data.GetType().ToString() : "null") 
                    + Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(()=>data), data), ex);
                result = null;
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
