/*
 * Builds the filtered module group list lookup from an untyped argument. The data's runtime type
 * must be exactly RalnonoModuleGroupFilterQuery; a subclass, any other type or null gives null. On
 * such a miss the BehaviorFactory bug code is set on param and the argument is logged.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoModuleGroup.Get.ListEv
{
    class RalnonoModuleGroupGetListEvBehaviorFactory
    {
        internal static IRalnonoModuleGroupGetListEv MakeIRalnonoModuleGroupGetListEv(CommonParam param, object data)
        {
            IRalnonoModuleGroupGetListEv result = null;
            try
            {
                // Null data throws NullReferenceException on GetType, and the first handler
                // catches it like a type mismatch.
                if (data.GetType() == typeof(RalnonoModuleGroupFilterQuery))
                {
                    result = new RalnonoModuleGroupGetListEvBehaviorByFilterQuery(param, (RalnonoModuleGroupFilterQuery)data);
                }

                // Raising this exception routes a mismatch into the handler that records the bug
                // code.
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
