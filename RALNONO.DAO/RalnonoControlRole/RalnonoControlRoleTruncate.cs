/*
 * Deletes RALNONO_CONTROL_ROLE records through BridgeDAO, returning true only when the input
 * checks pass and the bridge reports success.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoControlRole
{
    class RalnonoControlRoleTruncate : EntityBase
    {
        private BridgeDAO<RALNONO_CONTROL_ROLE> bridgeDAO = null;

        public RalnonoControlRoleTruncate()
        {
            bridgeDAO = new BridgeDAO<RALNONO_CONTROL_ROLE>();
        }

        /// <summary>
        /// Only data.ID reaches the bridge. A null entity, or an ID rejected by IsGreaterThanZero,
        /// returns false without calling it.
        /// </summary>
        public bool Truncate(RALNONO_CONTROL_ROLE data)
        {
            bool result = false;
            if (IsNotNull(data) &&
                IsGreaterThanZero(data.ID) &&
                bridgeDAO.Truncate(data.ID))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// An empty list returns false here, and the whole entities, not just their IDs, go to
        /// TruncateListRaw.
        /// </summary>
        public bool TruncateList(List<RALNONO_CONTROL_ROLE> listData)
        {
            bool result = false;
            if (IsNotNullOrEmpty(listData) &&
                bridgeDAO.TruncateListRaw(listData))
            {
                result = true;
            }
            return result;
        }
    }
}
