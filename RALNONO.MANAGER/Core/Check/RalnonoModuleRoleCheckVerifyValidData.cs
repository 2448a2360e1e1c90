/*
 * Validates RALNONO_MODULE_ROLE input, either one record or a list. The only rule is that the
 * argument is not null. A null raises ArgumentNullException, which is caught to set the
 * InvalidData bug code, log a warning and return false. Any other exception is logged as an error
 * and sets param.HasException.
 */
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham xac dinh du lieu chinh nhap vao co hop le hay khong. 
    /// </summary>
    class RalnonoModuleRoleCheckVerifyValidData
    {
        internal static bool Verify(Inventec.Core.CommonParam param, RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE data)
        {
            bool result = true;
            try
            {
                // The record's fields are not inspected, so every non-null record passes.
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

        internal static bool Verify(Inventec.Core.CommonParam param, List<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE> datas)
        {
            bool result = true;
            try
            {
                // Elements are not inspected, so an empty list or one containing nulls returns
                // true.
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
