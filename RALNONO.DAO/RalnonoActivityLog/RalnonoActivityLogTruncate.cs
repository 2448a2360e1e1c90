/*
 * Truncates activity-log rows through a bridge DAO for RALNONO_ACTIVITY_LOG, which receives only
 * the ID for a single row and the caller's list unchanged for a batch.
 */
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoActivityLog
{
    class RalnonoActivityLogTruncate : EntityBase
    {
		private RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> bridgeDAO;

        public RalnonoActivityLogTruncate() : base()
        {
			this.bridgeDAO = new RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG>();
        }

        public bool Truncate(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG data)
        {
			return IsNotNull(data) && IsGreaterThanZero(data.ID) && this.bridgeDAO.Truncate(data.ID);
		}

		public bool TruncateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> listData)
		{
			// Unlike DeleteList, the list is neither checked for IDs nor reloaded before the
			// bridge call.
			return IsNotNullOrEmpty(listData) && this.bridgeDAO.TruncateListRaw(listData);
		}
    }
}
