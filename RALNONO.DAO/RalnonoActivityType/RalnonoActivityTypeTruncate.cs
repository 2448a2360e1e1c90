/*
 * Truncates RALNONO_ACTIVITY_TYPE rows through a BridgeDAO, either a single row by its ID or a
 * list passed straight through.
 */
using System.Collections.Generic;
using Inventec.Common.Logging;
using Inventec.Core;
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.DAO.RalnonoActivityType
{
    class RalnonoActivityTypeTruncate : EntityBase
    {
        private BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> bridgeDAO;

        public RalnonoActivityTypeTruncate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE>();
        }
        public bool Truncate(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE data)
        {
            return this.IsNotNull(data) && this.IsGreaterThanZero(data.ID) && this.bridgeDAO.Truncate(data.ID);
        }

        /// <summary>
        /// Unlike DeleteList, items are neither checked for positive IDs nor reloaded; only a null
        /// or empty list is rejected before TruncateListRaw.
        /// </summary>
        public bool TruncateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> listData)
        {
            return this.IsNotNullOrEmpty(listData) && this.bridgeDAO.TruncateListRaw(listData);
        }
    }
}
