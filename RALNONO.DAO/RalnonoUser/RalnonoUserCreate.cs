/*
 * Inserts RALNONO_USER records through a BridgeDAO made per instance; a null argument returns
 * false without calling it.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoUser
{
    class RalnonoUserCreate : EntityBase
    {
        private BridgeDAO<RALNONO_USER> bridgeDAO;

        public RalnonoUserCreate()
        {
            bridgeDAO = new BridgeDAO<RALNONO_USER>();
        }

        public bool Create(RALNONO_USER data)
        {
            return IsNotNull(data)
               && bridgeDAO.Create(data);
        }

        public bool CreateList(List<RALNONO_USER> listData)
        {
            // An empty list is not rejected here and goes on to bridgeDAO.CreateList.
            return IsNotNull(listData)
                && bridgeDAO.CreateList(listData);

        }
    }
}
