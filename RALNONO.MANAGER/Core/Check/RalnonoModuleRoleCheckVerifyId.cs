/*
 * Confirms that a RALNONO_MODULE_ROLE row with the given id exists, loading it through
 * RalnonoModuleRoleBO. If nothing is found, it returns false and sets the DataNotFound bug code.
 * If the lookup throws, it logs the error, returns false and sets param.HasException. The
 * IS_ACTIVE state is not checked here.
 */
using System;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham kiem tra row voi id nhap vao co ton tai hay khong
    /// </summary>
    class RalnonoModuleRoleCheckVerifyId
    {
        internal static bool Verify(Inventec.Core.CommonParam param, long id)
        {
            bool result = true;
            try
            {
                RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE raw = new RALNONO.MANAGER.Core.RalnonoModuleRole.RalnonoModuleRoleBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE>(id);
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
        /// Also hands the loaded row back through raw. raw is null when no row matches, and is left
        /// as passed in if the lookup throws.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, long id, ref RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE raw)
        {
            bool result = true;
            try
            {
                raw = new RALNONO.MANAGER.Core.RalnonoModuleRole.RalnonoModuleRoleBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE>(id);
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
