/*
 * Adds one application or a list of them through the shared bridge object, returning false before
 * the bridge is reached when the argument is null.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.DAO.Base;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoApplication
{
    class RalnonoApplicationCreate : EntityBase
    {
        private BridgeDAO<RALNONO_APPLICATION> bridgeDAO;

        public RalnonoApplicationCreate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_APPLICATION>();
        }

        public bool Create(RALNONO_APPLICATION data)
        {
            return IsNotNull(data) && this.bridgeDAO.Create(data);
        }

        public bool CreateList(List<RALNONO_APPLICATION> listData)
        {
            // Only null is rejected here; an empty list still goes to the bridge.
            return IsNotNull(listData) && this.bridgeDAO.CreateList(listData);
        }
    }
}
