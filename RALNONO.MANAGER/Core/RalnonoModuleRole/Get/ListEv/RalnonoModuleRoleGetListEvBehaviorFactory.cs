/*
 * Builds the filtered module role list lookup. Only data whose runtime type is exactly
 * RalnonoModuleRoleFilterQuery is accepted. A RalnonoModuleRoleViewFilterQuery, any other type or
 * null sets the bug code on param, logs the argument and returns null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoModuleRole.Get.ListEv
{
    class RalnonoModuleRoleGetListEvBehaviorFactory
    {
        internal static IRalnonoModuleRoleGetListEv MakeIRalnonoModuleRoleGetListEv(CommonParam param, object data)
        {
            IRalnonoModuleRoleGetListEv result = null;
            try
            {
                // Calling GetType on null data throws NullReferenceException, which the first
                // handler treats as a mismatch.
                if (data.GetType() == typeof(RalnonoModuleRoleFilterQuery))
                {
                    result = new RalnonoModuleRoleGetListEvBehaviorByFilterQuery(param, (RalnonoModuleRoleFilterQuery)data);
                }

                // Raising this exception lets a mismatch share the bug-code handler.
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
