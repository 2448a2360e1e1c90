/*
 * Validates RALNONO_MODULE_GROUP input, either one record or a list. The only rule for either is
 * that the argument is not null. A null raises ArgumentNullException, which is caught to set the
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
    class RalnonoModuleGroupCheckVerifyValidData
    {
        internal static bool Verify(Inventec.Core.CommonParam param, RALNONO.EFMODEL.DataModels.RALNONO_MODULE_GROUP data)
        {
            bool result = true;
            try
            {
                // No field of the record is checked, so any non-null record passes.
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

        internal static bool Verify(Inventec.Core.CommonParam param, List<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_GROUP> datas)
        {
            bool result = true;
            try
            {
                // An empty list, or a list holding null elements, passes because the elements are
                // not inspected.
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
