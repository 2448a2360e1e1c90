/*
 * Saves changes to existing RALNONO_ROLE_USER rows through a BridgeDAO. A single record must pass
 * IsNotNull and have a positive ID; a list is only checked with IsNotNull before being passed on.
 */
using Inventec.Core;
using RALNONO.EFMODEL.DataModels;
using RALNONO.DAO.Base;
using System.Collections.Generic;
using Inventec.Common.Logging;
using System.Data.Entity.Validation;

namespace RALNONO.DAO.RalnonoRoleUser
{
    class RalnonoRoleUserUpdate : EntityBase
    {
        private BridgeDAO<RALNONO_ROLE_USER> bridgeDAO;

        public RalnonoRoleUserUpdate()
		{
            bridgeDAO = new BridgeDAO<RALNONO_ROLE_USER>();
		}

        public bool Update(RALNONO_ROLE_USER data)
        {
            // Short-circuiting reads data.ID only after IsNotNull passes, and a non-positive ID
            // returns false without calling the BridgeDAO.
            return IsNotNull(data) &&
                IsGreaterThanZero(data.ID) &&
                bridgeDAO.Update(data);
        }

        public bool UpdateList(List<RALNONO_ROLE_USER> listData)
        {
            // Unlike Update, the IDs of individual items are not checked here.
            return IsNotNull(listData) &&
                bridgeDAO.UpdateList(listData);
        }
    }
}
