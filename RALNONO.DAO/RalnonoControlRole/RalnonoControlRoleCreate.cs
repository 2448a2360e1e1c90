/*
 * Inserts RALNONO_CONTROL_ROLE rows through a BridgeDAO, rejecting only null input and returning
 * the bridge's result.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoControlRole
{
    class RalnonoControlRoleCreate : Inventec.Core.EntityBase
    {
        private BridgeDAO<RALNONO_CONTROL_ROLE> bridgeDAO;

        public RalnonoControlRoleCreate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_CONTROL_ROLE>();
        }

        /// <summary>
        /// A null row returns false without touching the bridge; any other row is passed on as is.
        /// </summary>
        public bool Create(RALNONO_CONTROL_ROLE data)
        {
            bool result = false;
            if (IsNotNull(data))
            {
                result = this.bridgeDAO.Create(data);
            }
            return result;
        }

        /// <summary>
        /// Only a null list is rejected here; an empty list is passed to the bridge unchanged.
        /// </summary>
        public bool CreateList(List<RALNONO_CONTROL_ROLE> listData)
        {
            bool result = false;
            if (IsNotNull(listData))
            {
                result = this.bridgeDAO.CreateList(listData);
            }
            return result;
        }
    }
}
