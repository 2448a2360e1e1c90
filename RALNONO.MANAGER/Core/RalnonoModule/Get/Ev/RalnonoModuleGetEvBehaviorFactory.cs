/*
 * Chooses the single RALNONO_MODULE reader from the caller's data, which must be a boxed long id.
 * The check is on the exact runtime type, so an int such as 7 is rejected, while 7L builds a
 * RalnonoModuleGetEvBehaviorById for id 7.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoModule.Get.Ev
{
    class RalnonoModuleGetEvBehaviorFactory
    {
        internal static IRalnonoModuleGetEv MakeIRalnonoModuleGetEv(CommonParam param, object data)
        {
            IRalnonoModuleGetEv result = null;
            try
            {
                if (data.GetType() == typeof(long))
                {
                    result = new RalnonoModuleGetEvBehaviorById(param, (long)data);
                }

                // Null data and a rejected type both end in the catch below, which sets the
                // factory bug code and logs the data.
                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.BehaviorFactory);
                LogSystem.Error("Factory khong khoi tao duoc doi tuong." + (data != null ? data.GetType().ToString() : "null") + LogUtil.TraceData(LogUtil.GetMemberName(() => data), data), ex);
                result = null;
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
