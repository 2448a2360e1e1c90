/*
 * Confirms that a RALNONO_ROLE row with the given id exists, loading it through RalnonoRoleBO. A
 * missing row returns false with the DataNotFound bug code. An exception is logged, returns false
 * and sets param.HasException. IS_ACTIVE is not consulted.
 */
using System;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham kiem tra row voi id nhap vao co ton tai hay khong
    /// </summary>
    class RalnonoRoleCheckVerifyId
    {
        internal static bool Verify(Inventec.Core.CommonParam param, long id)
        {
            bool result = true;
            try
            {
                RALNONO.EFMODEL.DataModels.RALNONO_ROLE raw = new RALNONO.MANAGER.Core.RalnonoRole.RalnonoRoleBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_ROLE>(id);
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
        /// Also hands the loaded row back through raw. It is null when nothing matches, and keeps
        /// the caller's value if the lookup throws.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, long id, ref RALNONO.EFMODEL.DataModels.RALNONO_ROLE raw)
        {
            bool result = true;
            try
            {
                raw = new RALNONO.MANAGER.Core.RalnonoRole.RalnonoRoleBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_ROLE>(id);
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
