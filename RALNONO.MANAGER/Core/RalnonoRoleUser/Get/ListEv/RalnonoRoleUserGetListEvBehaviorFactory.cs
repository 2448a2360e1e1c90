/*
 * Builds the role-user list behaviour only when the data is exactly a RalnonoRoleUserFilterQuery.
 * Other types, or null, set the BehaviorFactory bug code on param, are logged with their type and
 * contents, and give null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoRoleUser.Get.ListEv
{
    class RalnonoRoleUserGetListEvBehaviorFactory
    {
        internal static IRalnonoRoleUserGetListEv MakeIRalnonoRoleUserGetListEv(CommonParam param, object data)
        {
            IRalnonoRoleUserGetListEv result = null;
            try
            {
                // Data of type RalnonoRoleUserViewFilterQuery fails here, because the tree factory
                // is the one that accepts that type.
                if (data.GetType() == typeof(RalnonoRoleUserFilterQuery))
                {
                    result = new RalnonoRoleUserGetListEvBehaviorByFilterQuery(param, (RalnonoRoleUserFilterQuery)data);
                }

                // Throwing routes rejected types into the NullReferenceException catch that null
                // data reaches.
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
