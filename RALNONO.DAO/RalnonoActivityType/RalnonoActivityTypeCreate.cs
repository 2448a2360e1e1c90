/*
 * Inserts one activity-type row or a list of them through a bridge DAO for RALNONO_ACTIVITY_TYPE,
 * after a null check on the argument.
 */
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoActivityType
{
    class RalnonoActivityTypeCreate : EntityBase
    {
		private RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> bridgeDAO;

        public RalnonoActivityTypeCreate() : base()
        {
			this.bridgeDAO = new RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE>();
        }

        public bool Create(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE data)
        {
			return IsNotNull(data) && this.bridgeDAO.Create(data);
		}

		public bool CreateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> listData)
		{
			// An empty list passes this null check and still reaches the bridge, whereas the
			// activity-log delete and truncate list paths refuse empty lists.
			return IsNotNull(listData) && this.bridgeDAO.CreateList(listData);
		}
    }
}
