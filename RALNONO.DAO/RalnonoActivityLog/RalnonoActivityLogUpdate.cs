/*
 * Updates activity-log rows through a bridge DAO for RALNONO_ACTIVITY_LOG, passing the whole
 * entity on.
 */
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoActivityLog
{
    class RalnonoActivityLogUpdate : EntityBase
    {
		private RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> bridgeDAO;

        public RalnonoActivityLogUpdate() : base()
        {
			this.bridgeDAO = new RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG>();
        }

        public bool Update(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG data)
        {
			// A single update needs a positive ID, while the list path below only checks that the
			// list is not null.
			return IsNotNull(data) && IsGreaterThanZero(data.ID) && this.bridgeDAO.Update(data);
		}

		public bool UpdateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> listData)
		{
			return IsNotNull(listData) && this.bridgeDAO.UpdateList(listData);
		}
    }
}
