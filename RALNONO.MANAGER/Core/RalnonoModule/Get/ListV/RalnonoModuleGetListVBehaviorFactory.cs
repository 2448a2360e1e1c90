/*
 * Picks the V_RALNONO_MODULE view reader for the caller's data. Data whose exact runtime type is
 * RalnonoModuleViewFilterQuery is wrapped in RalnonoModuleGetListVBehaviorByViewFilterQuery. Null,
 * a derived type or anything else returns null after the factory bug code is set on param and the
 * data is logged.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoModule.Get.ListV
{
    class RalnonoModuleGetListVBehaviorFactory
    {
        internal static IRalnonoModuleGetListV MakeIRalnonoModuleGetListV(CommonParam param, object data)
        {
            IRalnonoModuleGetListV result = null;
            try
            {
                if (data.GetType() == typeof(RalnonoModuleViewFilterQuery))
                {
                    result = new RalnonoModuleGetListVBehaviorByViewFilterQuery(param, (RalnonoModuleViewFilterQuery)data);
                }

                // Raising NullReferenceException for an unmatched type sends it down the same
                // logging and bug-code path as null data.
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
