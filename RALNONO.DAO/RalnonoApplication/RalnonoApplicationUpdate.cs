/*
 * Updates RALNONO_APPLICATION records through a BridgeDAO. A single update is gated by IsNotNull
 * and IsGreaterThanZero on its ID, while a list is gated only by IsNotNull, so the IDs in a list
 * are not checked here before UpdateList.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoApplication
{
    class RalnonoApplicationUpdate : EntityBase
    {
        private BridgeDAO<RALNONO_APPLICATION> bridgeDAO;

        public RalnonoApplicationUpdate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_APPLICATION>();
        }

        public bool Update(RALNONO_APPLICATION data)
        {
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && this.bridgeDAO.Update(data);
        }

        public bool UpdateList(List<RALNONO_APPLICATION> listData)
        {
            return IsNotNull(listData) && this.bridgeDAO.UpdateList(listData);
        }
    }
}
