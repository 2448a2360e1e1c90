/*
 * Builds the user list behaviour only when the data is exactly a RalnonoUserFilterQuery. Other
 * types and null set the BehaviorFactory bug code on param, are logged with their type and
 * contents, and give null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace RALNONO.MANAGER.Core.RalnonoUser.Get.ListEv
{
    class RalnonoUserGetListEvBehaviorFactory
    {
        internal static IRalnonoUserGetListEv MakeIRalnonoUserGetListEv(CommonParam param, object data)
        {
            IRalnonoUserGetListEv result = null;
            try
            {
                // The check is exact, so an instance of a subclass of RalnonoUserFilterQuery is
                // rejected.
                if (data.GetType() == typeof(RalnonoUserFilterQuery))
                {
                    result = new RalnonoUserGetListEvBehaviorByFilterQuery(param, (RalnonoUserFilterQuery)data);
                }

                // Sends rejected types into the NullReferenceException catch that null data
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
