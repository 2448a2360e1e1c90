/*
 * Maps the caller's data to a V_RALNONO_CONTROL_ROLE view reader. Data of exact type
 * RalnonoControlRoleViewFilterQuery gives a RalnonoControlRoleGetListVBehaviorByViewFilterQuery
 * wrapping that same object. Any other type, a derived one included, or null data gives null,
 * after the factory bug code is set on param and the data is logged.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoControlRole.Get.ListV
{
    class RalnonoControlRoleGetListVBehaviorFactory
    {
        internal static IRalnonoControlRoleGetListV MakeIRalnonoControlRoleGetListV(CommonParam param, object data)
        {
            IRalnonoControlRoleGetListV result = null;
            try
            {
                if (data.GetType() == typeof(RalnonoControlRoleViewFilterQuery))
                {
                    result = new RalnonoControlRoleGetListVBehaviorByViewFilterQuery(param, (RalnonoControlRoleViewFilterQuery)data);
                }

                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.BehaviorFactory);
                // The logged type reads null when data itself was null, since GetType could not be
                // called on it.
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
