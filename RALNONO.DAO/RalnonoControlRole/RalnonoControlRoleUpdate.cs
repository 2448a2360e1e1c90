/*
 * Updates RALNONO_CONTROL_ROLE records through BridgeDAO, returning true only when the input
 * checks and the bridge call both succeed.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoControlRole
{
    class RalnonoControlRoleUpdate : EntityBase
    {
        private BridgeDAO<RALNONO_CONTROL_ROLE> bridgeDAO = null;

        public RalnonoControlRoleUpdate()
        {
            bridgeDAO = new BridgeDAO<RALNONO_CONTROL_ROLE>();
        }

        /// <summary>
        /// A null entity, or an ID rejected by IsGreaterThanZero, returns false before the bridge
        /// is called.
        /// </summary>
        public bool Update(RALNONO_CONTROL_ROLE data)
        {
            bool result = false;
            if (IsNotNull(data) &&
                IsGreaterThanZero(data.ID) &&
                bridgeDAO.Update(data))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Only the list is null-checked. Item IDs are not validated here, and an empty list is
        /// still passed to UpdateList.
        /// </summary>
        public bool UpdateList(List<RALNONO_CONTROL_ROLE> listData)
        {
            bool result = false;
            if (IsNotNull(listData) &&
                bridgeDAO.UpdateList(listData))
            {
                result = true;
            }
            return result;
        }
    }
}
