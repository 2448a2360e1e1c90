/*
 * Sends RALNONO_ACTIVITY_TYPE changes to a BridgeDAO after light argument checks, for one entity
 * or a list.
 */
using System.Collections.Generic;
using Inventec.Common.Logging;
using Inventec.Core;
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.DAO.RalnonoActivityType
{
    class RalnonoActivityTypeUpdate : EntityBase
    {
        private BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> bridgeDAO;

        public RalnonoActivityTypeUpdate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE>();
        }
        public bool Update(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE data)
        {
            return this.IsNotNull(data) && this.IsGreaterThanZero(data.ID) && this.bridgeDAO.Update(data);
        }

        /// <summary>
        /// Only null is rejected here. An empty list and items with non-positive IDs reach
        /// UpdateList unchanged, whereas Update also requires ID &gt; 0.
        /// </summary>
        public bool UpdateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> listData)
        {
            return this.IsNotNull(listData) && this.bridgeDAO.UpdateList(listData);
        }
    }
}
