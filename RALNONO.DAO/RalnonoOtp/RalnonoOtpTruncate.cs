/*
 * Truncates RALNONO_OTP records through a BridgeDAO, one by ID or a whole list, after guard checks
 * that return false without touching the bridge.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoOtp
{
    internal class RalnonoOtpTruncate : EntityBase
    {
        private BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_OTP> bridgeDAO;

        public RalnonoOtpTruncate()
        {
            bridgeDAO = new BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_OTP>();
        }

        public bool Truncate(RALNONO.EFMODEL.DataModels.RALNONO_OTP data)
        {
            return this.IsNotNull(data) && this.IsGreaterThanZero(data.ID) && bridgeDAO.Truncate(data.ID);
        }

        /// <summary>
        /// Unlike the single form, list entries are passed to the bridge without any ID check; only
        /// a null or empty list is rejected.
        /// </summary>
        public bool TruncateList(List<RALNONO.EFMODEL.DataModels.RALNONO_OTP> listData)
        {
            return this.IsNotNullOrEmpty(listData) && bridgeDAO.TruncateListRaw(listData);
        }
    }
}
