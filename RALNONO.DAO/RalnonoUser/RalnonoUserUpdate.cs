/*
 * Saves changes to RALNONO_USER rows through a BridgeDAO created per instance, returning false
 * when the inputs fail their checks.
 */
using RALNONO.DAO.Base;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoUser
{
    class RalnonoUserUpdate : EntityBase
    {
        private BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_USER> bridgeDAO;

        public RalnonoUserUpdate()
        {
            bridgeDAO = new BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_USER>();
        }

        public bool Update(RALNONO.EFMODEL.DataModels.RALNONO_USER data)
        {
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && bridgeDAO.Update(data);
        }

        public bool UpdateList(List<RALNONO.EFMODEL.DataModels.RALNONO_USER> listData)
        {
            // Only the list itself is checked for null here; the IDs of its rows are not checked,
            // unlike in Update.
            return IsNotNull(listData) && bridgeDAO.UpdateList(listData);
        }
    }
}
