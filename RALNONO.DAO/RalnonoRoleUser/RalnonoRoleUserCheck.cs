/*
 * Asks the generic bridge whether the role-user record with the given ID is unlocked.
 */
using RALNONO.DAO.Base;
using Inventec.Common.Logging;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;

namespace RALNONO.DAO.RalnonoRoleUser
{
    class RalnonoRoleUserCheck : EntityBase
    {
        BridgeDAO<RALNONO_ROLE_USER> bridgeDAO;

        public RalnonoRoleUserCheck()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_ROLE_USER>();
        }

        /// <summary>
        /// The ID goes to the bridge without any local check.
        /// </summary>
        public bool IsUnLock(long id)
        {
            return this.bridgeDAO.IsUnLock(id);
        }
    }
}
