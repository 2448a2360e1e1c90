/*
 * Confirms that a RALNONO_MODULE_GROUP row with the given id exists, loading it through
 * RalnonoModuleGroupBO. A missing row returns false with the DataNotFound bug code. An exception
 * is logged, returns false and sets param.HasException. Unlike the unlock checks, IS_ACTIVE is not
 * looked at.
 */
using System;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham kiem tra row voi id nhap vao co ton tai hay khong
    /// </summary>
    class RalnonoModuleGroupCheckVerifyId
    {
        internal static bool Verify(Inventec.Core.CommonParam param, long id)
        {
            bool result = true;
            try
            {
                RALNONO.EFMODEL.DataModels.RALNONO_MODULE_GROUP raw = new RALNONO.MANAGER.Core.RalnonoModuleGroup.RalnonoModuleGroupBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_GROUP>(id);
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

        /// <summary>
        /// Also returns the loaded row through raw so the caller can reuse it. raw is null when no
        /// row matches, and keeps whatever the caller passed in if the lookup throws.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, long id, ref RALNONO.EFMODEL.DataModels.RALNONO_MODULE_GROUP raw)
        {
            bool result = true;
            try
            {
                raw = new RALNONO.MANAGER.Core.RalnonoModuleGroup.RalnonoModuleGroupBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_GROUP>(id);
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
