using System;
using RALNONO.LibraryConfig;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham cong cu kiem tra du lieu co bi khoa hay khong(is_active)
    /// </summary>
    class RalnonoActivityLogCheckVerifyIsUnlock
    {
        /// <summary>
        /// Loads the activity log by id and fails with DataNotFound if it is missing, or DataLocked
        /// if IS_ACTIVE is not 1.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, long id)
        {
            bool result = true;
            try
            {
                RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG raw = new RALNONO.MANAGER.Core.RalnonoActivityLog.RalnonoActivityLogBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG>(id);
                result = Check(param, raw);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
                param.HasException = true;
            }
            return result;
        }

        private static bool Check(Inventec.Core.CommonParam param, RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG raw)
        {
            bool result = true;
            if (raw == null)
            {
                result = false;
                RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.Common__DataNotFound);
            }
            else
            {
                if (raw.IS_ACTIVE != StandardConstant.IS_ACTIVE)
                {
                    result = false;
                    RALNONO.MANAGER.Base.MessageUtil.SetMessage(param, LibraryMessage.Message.Enum.Common__DataLocked);
                }
            }
            return result;
        }
    }
}
