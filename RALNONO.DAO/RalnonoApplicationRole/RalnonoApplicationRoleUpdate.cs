/*
 * Saves changes to application roles through the bridge object, returning false before the bridge
 * is reached when the argument is null.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.DAO.Base;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoApplicationRole
{
    class RalnonoApplicationRoleUpdate : EntityBase
    {
        private BridgeDAO<RALNONO_APPLICATION_ROLE> bridgeDAO;

        public RalnonoApplicationRoleUpdate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_APPLICATION_ROLE>();
        }

        public bool Update(RALNONO_APPLICATION_ROLE data)
        {
            // A single update also needs an ID greater than zero.
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && this.bridgeDAO.Update(data);
        }

        public bool UpdateList(List<RALNONO_APPLICATION_ROLE> listData)
        {
            // Unlike Update, the list path checks no IDs and lets an empty list through.
            return IsNotNull(listData) && this.bridgeDAO.UpdateList(listData);
        }
    }
}
