/*
 * Inserts one activity-log row or a list of them through a bridge DAO for RALNONO_ACTIVITY_LOG,
 * after a null check on the argument.
 */
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoActivityLog
{
    class RalnonoActivityLogCreate : EntityBase
    {
		private RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> bridgeDAO;

        public RalnonoActivityLogCreate() : base()
        {
			this.bridgeDAO = new RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG>();
        }

        public bool Create(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG data)
        {
			// The && short-circuits: when the null check fails, the bridge is never called and
			// false is returned.
			return IsNotNull(data) && this.bridgeDAO.Create(data);
		}

		public bool CreateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> listData)
		{
			return IsNotNull(listData) && this.bridgeDAO.CreateList(listData);
		}
    }
}
