/*
 * Passes RALNONO_TOKEN records to the truncate calls of a BridgeDAO made per instance, returning
 * false without calling it when the input check fails.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoToken
{
    class RalnonoTokenTruncate : EntityBase
    {
        private BridgeDAO<RALNONO_TOKEN> bridgeDAO;

        public RalnonoTokenTruncate()
        {
            bridgeDAO = new BridgeDAO<RALNONO_TOKEN>();
        }

        public bool Truncate(RALNONO_TOKEN data)
        {
            return IsNotNull(data)
                && IsGreaterThanZero(data.ID)
                && bridgeDAO.Truncate(data.ID);
        }

        /// <summary>
        /// Whole entities, not IDs, go to TruncateListRaw.
        /// </summary>
        public bool TruncateList(List<RALNONO_TOKEN> listData)
        {
            return IsNotNullOrEmpty(listData)
                && bridgeDAO.TruncateListRaw(listData);
        }
    }
}
