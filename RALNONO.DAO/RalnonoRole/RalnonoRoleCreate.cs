/*
 * Inserts RALNONO_ROLE rows, one at a time or as a list, through a BridgeDAO; when IsNotNull
 * fails, the result is false and the BridgeDAO is not called.
 */
using Inventec.Core;
using RALNONO.EFMODEL.DataModels;
using RALNONO.DAO.Base;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoRole
{
    class RalnonoRoleCreate : EntityBase
    {
        private BridgeDAO<RALNONO_ROLE> bridgeDAO;

        public RalnonoRoleCreate()
		{
            bridgeDAO = new BridgeDAO<RALNONO_ROLE>();
		}

        public bool Create(RALNONO_ROLE data)
        {
            return IsNotNull(data)
                && bridgeDAO.Create(data);
        }

        public bool CreateList(List<RALNONO_ROLE> listData)
        {
            // Only the list reference is checked here; its items go to CreateList as they are.
            return IsNotNull(listData) &&
                bridgeDAO.CreateList(listData);
        }
    }
}
