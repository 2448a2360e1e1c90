/*
 * Selects the update behaviour. A data object whose runtime type is exactly RALNONO_ACTIVITY_LOG
 * becomes a RalnonoActivityLogUpdateBehaviorEv holding param and that object; for anything else
 * the method returns null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Update
{
    class RalnonoActivityLogUpdateBehaviorFactory
    {
        internal static IRalnonoActivityLogUpdate MakeIRalnonoActivityLogUpdate(CommonParam param, object data)
        {
            IRalnonoActivityLogUpdate result = null;
            try
            {
                if (data.GetType() == typeof(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG))
                {
                    result = new RalnonoActivityLogUpdateBehaviorEv(param, (RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG)data);
                }

                // An unmatched type is forced into the NullReferenceException branch, where param
                // gets the BehaviorFactory bug code and the data is traced into the log. Null data
                // reaches that branch too.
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
