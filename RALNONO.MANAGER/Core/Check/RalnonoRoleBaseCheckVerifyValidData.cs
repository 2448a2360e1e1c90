/*
 * Validates RALNONO_ROLE_BASE input, either one record or a list. The only rule is that the
 * argument is not null. A null raises ArgumentNullException, which is caught to set the
 * InvalidData bug code, log a warning and return false. Other exceptions are logged as errors and
 * set param.HasException.
 */
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham xac dinh du lieu chinh nhap vao co hop le hay khong. 
    /// </summary>
    class RalnonoRoleBaseCheckVerifyValidData
    {
        internal static bool Verify(Inventec.Core.CommonParam param, RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE data)
        {
            bool result = true;
            try
            {
                // No fields are checked, so any non-null record is accepted.
                if (data == null) throw new ArgumentNullException("data");
            }
            catch (ArgumentNullException ex)
            {
                RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.Common__InvalidData);
                Inventec.Common.Logging.LogSystem.Warn(ex);
                result = false;
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
                param.HasException = true;
            }
            return result;
        }

        internal static bool Verify(Inventec.Core.CommonParam param, List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE> datas)
        {
            bool result = true;
            try
            {
                // An empty list, or one with null elements, passes because elements are not
                // examined.
                if (datas == null) throw new ArgumentNullException("datas");
            }
            catch (ArgumentNullException ex)
            {
                RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.Common__InvalidData);
                Inventec.Common.Logging.LogSystem.Warn(ex);
                result = false;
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
