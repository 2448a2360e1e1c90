/*
 * Builds the role list behaviour only when the data is exactly a RalnonoRoleFilterQuery.
 * Otherwise, null included, it sets the BehaviorFactory bug code on param, logs the data and
 * returns null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoRole.Get.ListEv
{
    class RalnonoRoleGetListEvBehaviorFactory
    {
        internal static IRalnonoRoleGetListEv MakeIRalnonoRoleGetListEv(CommonParam param, object data)
        {
            IRalnonoRoleGetListEv result = null;
            try
            {
                // The comparison is exact, so an instance of a type derived from
                // RalnonoRoleFilterQuery is rejected.
                if (data.GetType() == typeof(RalnonoRoleFilterQuery))
                {
                    result = new RalnonoRoleGetListEvBehaviorByFilterQuery(param, (RalnonoRoleFilterQuery)data);
                }

                // Forces rejected types into the NullReferenceException catch that null data also
                // reaches.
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
