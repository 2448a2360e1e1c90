/*
 * Builds the role-base list behaviour only for data whose runtime type is exactly
 * RalnonoRoleListBaseFilterQuery. Other types and null set the BehaviorFactory bug code on param,
 * are logged with their type and contents, and yield null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoRole.RoleBase.Get.ListEv
{
    class RalnonoRoleRoleBaseGetListEvBehaviorFactory
    {
        internal static IRalnonoRoleRoleBaseGetListEv MakeIRalnonoRoleRoleBaseGetListEv(CommonParam param, object data)
        {
            IRalnonoRoleRoleBaseGetListEv result = null;
            try
            {
                // An instance of a subclass of the filter query fails this exact check.
                if (data.GetType() == typeof(RalnonoRoleListBaseFilterQuery))
                {
                    result = new RalnonoRoleRoleBaseGetListEvBaseBehaviorByFilterQuery(param, (RalnonoRoleListBaseFilterQuery)data);
                }

                // Throwing here reuses the NullReferenceException catch that null data reaches
                // through GetType.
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
