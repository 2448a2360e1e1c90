using System;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham kiem tra row voi id nhap vao co ton tai hay khong
    /// </summary>
    class RalnonoActivityLogCheckVerifyId
    {
        /// <summary>
        /// Checks existence only, so a locked row passes; raw gets the loaded row, or null.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, long id, ref RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG raw)
        {
            bool result = true;
            try
            {
                raw = new RALNONO.MANAGER.Core.RalnonoActivityLog.RalnonoActivityLogBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG>(id);
                if (raw == null)
                {
                    result = false;
                    RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.Common__DataNotFound);
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
                param.HasException = true;
            }
            return result;
        }
    }
}
