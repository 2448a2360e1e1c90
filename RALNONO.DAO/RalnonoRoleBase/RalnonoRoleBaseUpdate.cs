/*
 * Applies changes to role-base records through a generic bridge, singly or as a list, and returns
 * false without calling the bridge when the input checks fail.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;
using Inventec.Core;

namespace RALNONO.DAO.RalnonoRoleBase
{
    class RalnonoRoleBaseUpdate : EntityBase
    {
        BridgeDAO<RALNONO_ROLE_BASE> bridgeDAO;

        public RalnonoRoleBaseUpdate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_ROLE_BASE>();
        }

        public bool Update(RALNONO_ROLE_BASE data)
        {
            return IsNotNull(data)
                && IsGreaterThanZero(data.ID)
                && this.bridgeDAO.Update(data);
        }

        /// <summary>
        /// Only the list itself is checked for null here; the item IDs are not checked as they are
        /// in Update.
        /// </summary>
        public bool UpdateList(List<RALNONO_ROLE_BASE> listData)
        {
            return IsNotNull(listData)
                && this.bridgeDAO.UpdateList(listData);
        }
    }
}
