/*
 * Updates role-author rows by passing entities to the bridge object, either singly after checking
 * for null and a positive ID, or as a list.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoRoleAuthor
{
    class RalnonoRoleAuthorUpdate : Inventec.Core.EntityBase
    {
        private BridgeDAO<RALNONO_ROLE_AUTHOR> bridgeDAO;

        public RalnonoRoleAuthorUpdate()
            : base()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_ROLE_AUTHOR>();
        }

        public bool Update(RALNONO_ROLE_AUTHOR data)
        {
            return this.IsNotNull(data)
                && this.IsGreaterThanZero(data.ID)
                && this.bridgeDAO.Update(data);
        }

        public bool UpdateList(List<RALNONO_ROLE_AUTHOR> listData)
        {
            // Only null is rejected here. An empty list still reaches the bridge, and the item IDs
            // are not checked.
            return this.IsNotNull(listData) && this.bridgeDAO.UpdateList(listData);
        }
    }
}
