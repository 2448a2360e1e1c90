/*
 * Passes an ID straight to the BridgeDAO's IsUnLock check for RALNONO_ROLE_AUTHOR and returns its
 * answer, with no validation of the ID here.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;

namespace RALNONO.DAO.RalnonoRoleAuthor
{
    internal class RalnonoRoleAuthorCheck : EntityBase
    {
        private BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR> bridgeDAO;

        public RalnonoRoleAuthorCheck()
        {
            bridgeDAO = new BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR>();
        }

        public bool IsUnLock(long id)
        {
            return bridgeDAO.IsUnLock(id);
        }
    }
}
