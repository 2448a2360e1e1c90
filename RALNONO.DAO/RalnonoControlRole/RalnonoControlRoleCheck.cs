/*
 * Asks a BridgeDAO whether a RALNONO_CONTROL_ROLE row is unlocked, passing the ID on without any
 * validation.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;

namespace RALNONO.DAO.RalnonoControlRole
{
    class RalnonoControlRoleCheck : Inventec.Core.EntityBase
    {
        private BridgeDAO<RALNONO_CONTROL_ROLE> bridgeDAO;

        public RalnonoControlRoleCheck()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_CONTROL_ROLE>();
        }

        public bool IsUnLock(long id)
        {
            return this.bridgeDAO.IsUnLock(id);
        }
    }
}
