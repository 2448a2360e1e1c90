/*
 * Writes changes to RALNONO_MODULE records through a BridgeDAO built in the constructor,
 * validating the input first.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoModule
{
    class RalnonoModuleUpdate : EntityBase
    {
        private BridgeDAO<RALNONO_MODULE> bridgeDAO;

        public RalnonoModuleUpdate()
            : base()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_MODULE>();
        }

        public bool Update(RALNONO_MODULE data)
        {
            // The bridge is called only for non-null data whose ID passes IsGreaterThanZero;
            // otherwise the method returns false.
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && this.bridgeDAO.Update(data);
        }

        public bool UpdateList(List<RALNONO_MODULE> listData)
        {
            // Only null is rejected here, so an empty list still goes on to bridgeDAO.UpdateList.
            return IsNotNull(listData) && this.bridgeDAO.UpdateList(listData);
        }
    }
}
