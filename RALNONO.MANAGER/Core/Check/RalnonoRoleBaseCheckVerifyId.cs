/*
 * Confirms that a RALNONO_ROLE_BASE row with the given id exists, loading it through
 * RalnonoRoleBaseBO. A missing row returns false with the DataNotFound bug code. An exception is
 * logged, returns false and sets param.HasException. Whether the row is active is not checked.
 */
using System;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham kiem tra row voi id nhap vao co ton tai hay khong
    /// </summary>
    class RalnonoRoleBaseCheckVerifyId
    {
        internal static bool Verify(Inventec.Core.CommonParam param, long id)
        {
            bool result = true;
            try
            {
                RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE raw = new RALNONO.MANAGER.Core.RalnonoRoleBase.RalnonoRoleBaseBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE>(id);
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
        /// Also returns the loaded row through raw. It is null when no row matches, and unchanged
        /// from the caller's value if the lookup throws.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, long id, ref RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE raw)
        {
            bool result = true;
            try
            {
                raw = new RALNONO.MANAGER.Core.RalnonoRoleBase.RalnonoRoleBaseBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE>(id);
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
