/*
 * Turns a bug enum into its code from DatabaseBug and adds that code to the param's BugCodes; an
 * unknown key or any exception is only logged, so callers never see a throw.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using RALNONO.LibraryBug;

namespace RALNONO.MANAGER.Base
{
    public class BugUtil
    {
        public static void SetBugCode(CommonParam param, Bug.Enum bugCaseEnum)
        {
            try
            {
                Bug bug = DatabaseBug.Get(bugCaseEnum);
                if (bug != null)
                {
                    param.BugCodes.Add(bug.code);
                }
                else
                {
                    LogSystem.Error("Thu vien chua khai bao key.");
                }
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
            }
        }
    }
}
