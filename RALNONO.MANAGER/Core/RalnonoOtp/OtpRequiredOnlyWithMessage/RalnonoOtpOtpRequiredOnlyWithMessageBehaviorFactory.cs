/*
 * Creates the behavior that issues an SMS code, choosing it by the runtime type of the incoming
 * data. Only an object whose type is exactly OtpRequiredOnlyWithMessageSDO is accepted. Any other
 * type, a subclass or null yields null, with bug code SYSTEM_ERROR_3 set and the type logged.
 * Other exceptions are logged and also give null, so callers must check the result.
 */
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoOtp.OtpRequiredOnlyWithMessage
{
    class RalnonoOtpOtpRequiredOnlyWithMessageBehaviorFactory
    {
        internal static IRalnonoOtpOtpRequiredOnlyWithMessage MakeIRalnonoOtpOtpRequiredOnlyWithMessage(CommonParam param, object data)
        {
            IRalnonoOtpOtpRequiredOnlyWithMessage result = null;
            try
            {
                // On null data, GetType throws NullReferenceException, which the first catch
                // handles like an unmatched type.
                if (data.GetType() == typeof(RALNONO.SDO.OtpRequiredOnlyWithMessageSDO))
                {
                    result = new RalnonoOtpOtpRequiredOnlyWithMessageBehaviorEv(param, (RALNONO.SDO.OtpRequiredOnlyWithMessageSDO)data);
                }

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
