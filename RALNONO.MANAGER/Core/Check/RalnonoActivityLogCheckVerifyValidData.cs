using System;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham xac dinh du lieu chinh nhap vao co hop le hay khong. 
    /// </summary>
    class RalnonoActivityLogCheckVerifyValidData
    {
        /// <summary>
        /// Only a null record is rejected; no activity log field is checked.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG data)
        {
            bool result = true;
            try
            {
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
    }
}
