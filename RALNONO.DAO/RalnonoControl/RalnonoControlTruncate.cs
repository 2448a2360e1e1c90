/*
 * Truncates RALNONO_CONTROL rows through a BridgeDAO created once per instance. The single form
 * checks the data and its ID before sending only the ID. The list form checks only that the list
 * is not null or empty and passes the caller's objects straight on, without the per-item ID checks
 * that DeleteList makes.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoControl
{
    internal class RalnonoControlTruncate : EntityBase
    {
        private BridgeDAO<RALNONO_CONTROL> bridgeDAO;

        public RalnonoControlTruncate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_CONTROL>();
        }

        public bool Truncate(RALNONO_CONTROL data)
        {
            return this.IsNotNull(data)
                && this.IsGreaterThanZero(data.ID)
                && this.bridgeDAO.Truncate(data.ID);
        }

        public bool TruncateList(List<RALNONO_CONTROL> listData)
        {
            return this.IsNotNullOrEmpty(listData)
                && this.bridgeDAO.TruncateListRaw(listData);
        }
    }
}
