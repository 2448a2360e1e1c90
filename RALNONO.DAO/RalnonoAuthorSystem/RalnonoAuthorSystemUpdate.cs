/*
 * Forwards RALNONO_AUTHOR_SYSTEM updates to a BridgeDAO after minimal input checks and returns the
 * bridge's success flag.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoAuthorSystem
{
    class RalnonoAuthorSystemUpdate : Inventec.Core.EntityBase
    {
        private BridgeDAO<RALNONO_AUTHOR_SYSTEM> bridgeDAO;
        
        public RalnonoAuthorSystemUpdate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_AUTHOR_SYSTEM>();
        }

        public bool Update(RALNONO_AUTHOR_SYSTEM data)
        {
            bool result = false;
            // && stops at the first false check, so the bridge is called only for a non-null row
            // whose ID is above zero.
            if (IsNotNull(data) && IsGreaterThanZero(data.ID) && this.bridgeDAO.Update(data))
            {
                result = true;
            }
            return result;
        }

        public bool UpdateList(List<RALNONO_AUTHOR_SYSTEM> listData)
        {
            bool result = false;
            // Only a null list is rejected. An empty list, or items with ID <= 0, still reach the
            // bridge.
            if (IsNotNull(listData) && this.bridgeDAO.UpdateList(listData))
            {
                result = true;
            }
            return result;
        }
    }
}
