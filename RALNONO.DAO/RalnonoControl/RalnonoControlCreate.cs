/*
 * Wraps a BridgeDAO for RALNONO_CONTROL so that single records and lists can be inserted,
 * returning true only when the input passes the null check and the bridge call reports success.
 */
using System.Collections.Generic;
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using Inventec.Common.Logging;

namespace RALNONO.DAO.RalnonoControl
{
    class RalnonoControlCreate : EntityBase
    {
        private BridgeDAO<RALNONO_CONTROL> bridgeDAO = null;

        public RalnonoControlCreate()
        {
            bridgeDAO = new BridgeDAO<RALNONO_CONTROL>();
        }

        public bool Create(RALNONO_CONTROL data)
        {
            bool result = false;
            if (IsNotNull(data) &&
                bridgeDAO.Create(data))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Only the list reference is checked here, so an empty list or null items still reach
        /// bridgeDAO.CreateList.
        /// </summary>
        public bool CreateList(List<RALNONO_CONTROL> listData)
        {
            bool result = false;
            if (IsNotNull(listData) &&
                bridgeDAO.CreateList(listData))
            {
                result = true;
            }
            return result;
        }
    }
}
