/*
 * Answers the lock question for one activity-log row by handing the id to a bridge DAO bound to
 * RALNONO_ACTIVITY_LOG and returning its answer unchanged.
 */
using Inventec.Common.Logging;
using Inventec.Core;

namespace RALNONO.DAO.RalnonoActivityLog
{
    class RalnonoActivityLogCheck : EntityBase
    {
		private RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> bridgeDAO;

        public RalnonoActivityLogCheck() : base()
        {
			this.bridgeDAO = new RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG>();
        }

		public bool IsUnLock(long id)
        {
			return this.bridgeDAO.IsUnLock(id);
		}
    }
}
