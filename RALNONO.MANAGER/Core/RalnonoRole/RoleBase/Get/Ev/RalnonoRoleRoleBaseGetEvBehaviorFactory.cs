/*
 * Builds the role-base by-ID behaviour when the data is a boxed long. Any other type, or null,
 * sets the BehaviorFactory bug code on param, logs the data and yields null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoRole.RoleBase.Get.Ev
{
    class RalnonoRoleRoleBaseGetEvBehaviorFactory
    {
        internal static IRalnonoRoleRoleBaseGetEv MakeIRalnonoRoleRoleBaseGetEv(CommonParam param, object data)
        {
            IRalnonoRoleRoleBaseGetEv result = null;
            try
            {
                // The match is exact, so a boxed int, or a string holding digits, is rejected.
                if (data.GetType() == typeof(long))
                {
                    result = new RalnonoRoleRoleBaseGetEvBehaviorById(param, (long)data);
                }

                // Sends rejected types to the same NullReferenceException catch that null data
                // reaches through GetType.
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
