/*
 * Validates the required fields of RALNONO_MODULE input, either one record or a list. Each rule
 * throws ArgumentNullException. The method catches it to set the InvalidData bug code and return
 * false. Any other exception is logged as an error and sets param.HasException.
 */
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham xac dinh du lieu chinh nhap vao co hop le hay khong. 
    /// </summary>
    class RalnonoModuleCheckVerifyValidData
    {
        internal static bool Verify(Inventec.Core.CommonParam param, RALNONO.EFMODEL.DataModels.RALNONO_MODULE data)
        {
            bool result = true;
            try
            {
                // Checks run in order and stop at the first failure: a null record, then a null or
                // empty MODULE_NAME, then an APPLICATION_ID of zero.
                if (data == null) throw new ArgumentNullException("data");
                if (string.IsNullOrEmpty(data.MODULE_NAME)) throw new ArgumentNullException("MODULE_NAME");
                if (data.APPLICATION_ID == 0) throw new ArgumentNullException("APPLICATION_ID");
            }
            catch (ArgumentNullException ex)
            {
                // Rule failures are logged as warnings, not errors, and leave HasException unset.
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

        internal static bool Verify(Inventec.Core.CommonParam param, List<RALNONO.EFMODEL.DataModels.RALNONO_MODULE> datas)
        {
            bool result = true;
            try
            {
                // A null list fails, but an empty list passes with true.
                if (datas == null) throw new ArgumentNullException("datas");
                foreach (var item in datas)
                {
                    // A null element throws NullReferenceException on this property read. That
                    // exception reaches the general catch and sets HasException instead of
                    // InvalidData.
                    if (string.IsNullOrEmpty(item.MODULE_NAME)) throw new ArgumentNullException("MODULE_NAME");
                    if (item.APPLICATION_ID == 0) throw new ArgumentNullException("APPLICATION_ID");
                }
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
