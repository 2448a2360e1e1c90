/*
 * Passes RALNONO_AUTHOR_SYSTEM truncate requests to a BridgeDAO, checking the input only for null
 * or empty before the call.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoAuthorSystem
{
    class RalnonoAuthorSystemTruncate : Inventec.Core.EntityBase
    {
        private BridgeDAO<RALNONO_AUTHOR_SYSTEM> bridgeDAO;
        
        public RalnonoAuthorSystemTruncate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_AUTHOR_SYSTEM>();
        }

        /// <summary>
        /// Needs a non-null row whose ID is above zero; otherwise it returns false without calling
        /// the bridge.
        /// </summary>
        public bool Truncate(RALNONO_AUTHOR_SYSTEM data)
        {
            bool result = false;
            if (IsNotNull(data) && IsGreaterThanZero(data.ID))
            {
                result = this.bridgeDAO.Truncate(data.ID);
            }
            return result;
        }

        /// <summary>
        /// The list goes to the bridge as given, with no per-item ID check, unlike the single form.
        /// </summary>
        public bool TruncateList(List<RALNONO_AUTHOR_SYSTEM> listData)
        {
            bool result = false;
            if (this.IsNotNullOrEmpty(listData))
            {
                result = bridgeDAO.TruncateListRaw(listData);
            }
            return result;
        }
    }
}
