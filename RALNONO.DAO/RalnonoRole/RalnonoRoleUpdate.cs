/*
 * Forwards RALNONO_ROLE updates to a BridgeDAO after checking the input, and returns the bridge's
 * success flag.
 */
using System.Collections.Generic;
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;

namespace RALNONO.DAO.RalnonoRole
{
    class RalnonoRoleUpdate : Inventec.Core.EntityBase
    {
        private BridgeDAO<RALNONO_ROLE> bridgeDAO;
        public RalnonoRoleUpdate()
            : base()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_ROLE>();
        }
        public bool Update(RALNONO_ROLE data)
        {
            bool result = false;
            // Only a non-null row with a positive ID reaches the bridge; anything else returns
            // false.
            if (this.IsNotNull(data) && this.IsGreaterThanZero(data.ID))
            {
                result = bridgeDAO.Update(data);
            }
            else
            {
            }
            return result;
        }
        public bool UpdateList(List<RALNONO_ROLE> listData)
        {
            bool result = false;
            // Unlike Update, this does not check items one by one. Any non-null list, even an
            // empty one, goes straight to the bridge.
            if (this.IsNotNull(listData))
            {
                result = bridgeDAO.UpdateList(listData);
            }
            else
            {

            }
            return result;
        }
    }

}
