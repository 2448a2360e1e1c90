/*
 * Reports whether a RALNONO_APPLICATION_ROLE row is unlocked by passing its ID to a BridgeDAO
 * created with each instance, with no checks or error handling of its own.
 */
namespace RALNONO.DAO.RalnonoApplicationRole
{
    class RalnonoApplicationRoleCheck : Inventec.Core.EntityBase
    {
        private RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE> bridgeDAO;

        public RalnonoApplicationRoleCheck()
        {
            this.bridgeDAO = new RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE>();
        }

        public bool IsUnLock(long id)
        {
            return this.bridgeDAO.IsUnLock(id);
        }
    }
}
