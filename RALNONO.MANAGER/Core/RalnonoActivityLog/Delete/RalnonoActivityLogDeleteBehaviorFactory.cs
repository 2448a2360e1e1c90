/*
 * Turns a delete request into a RalnonoActivityLogDeleteBehaviorEv when the data's runtime type is
 * exactly RALNONO_ACTIVITY_LOG. A subclass, another type or null gives no behaviour, and the
 * caller receives null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Delete
{
    class RalnonoActivityLogDeleteBehaviorFactory
    {
        internal static IRalnonoActivityLogDelete MakeIRalnonoActivityLogDelete(CommonParam param, object data)
        {
            IRalnonoActivityLogDelete result = null;
            try
            {
                if (data.GetType() == typeof(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG))
                {
                    result = new RalnonoActivityLogDeleteBehaviorEv(param, (RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG)data);
                }

                // The throw sends a non-matching type to the same handler as a null data failing
                // at GetType, and that handler records the BehaviorFactory bug code. Exceptions of
                // other kinds are only logged.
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
