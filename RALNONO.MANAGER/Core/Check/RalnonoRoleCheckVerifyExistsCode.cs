/*
 * Rejects a role code that is already in use. RalnonoRoleDAO.ExistsCode is asked about the code
 * together with the optional id, and a match sets the CodeExists message and returns false. A
 * lookup exception is logged and also returns false, with HasException set.
 */
using System;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham xac dinh du lieu code co bi trung hay khong.
    /// </summary>
    class RalnonoRoleCheckVerifyExistsCode
    {
        internal static bool Verify(Inventec.Core.CommonParam param, string code, long? id)
        {
            bool result = true;
            try
            {
                if (RALNONO.MANAGER.Base.DAOWorker.RalnonoRoleDAO.ExistsCode(code, id))
                {
                    RALNONO.MANAGER.Base.MessageUtil.SetMessage(param, LibraryMessage.Message.Enum.Common__CodeExists);
                    result = false;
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
