/*
 * Answers whether the role-base row with the given ID is unlocked by forwarding the ID, without
 * any checks, to the bridge object.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.DAO.RalnonoRoleBase
{
    class RalnonoRoleBaseCheck : Inventec.Core.EntityBase
    {
        private BridgeDAO<RALNONO_ROLE_BASE> bridgeDAO;

        public RalnonoRoleBaseCheck()
            : base()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_ROLE_BASE>();
        }

        public bool IsUnLock(long id)
        {
            return this.bridgeDAO.IsUnLock(id);
        }
    }
}
