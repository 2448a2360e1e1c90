/*
 * Sends changed RALNONO_TOKEN records to a BridgeDAO, returning false without calling it for a
 * null record or an ID that fails IsGreaterThanZero.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoToken
{
    class RalnonoTokenUpdate : EntityBase
    {
        private BridgeDAO<RALNONO_TOKEN> bridgeDAO;

        public RalnonoTokenUpdate()
        {
            bridgeDAO = new BridgeDAO<RALNONO_TOKEN>();
        }

        public bool Update(RALNONO_TOKEN data)
        {
            return IsNotNull(data)
                && IsGreaterThanZero(data.ID)
                && bridgeDAO.Update(data);
        }

        public bool UpdateList(List<RALNONO_TOKEN> listData)
        {
            // Only null is rejected here, so an empty list still reaches bridgeDAO.UpdateList.
            return IsNotNull(listData)
                && bridgeDAO.UpdateList(listData);

        }
    }
}
