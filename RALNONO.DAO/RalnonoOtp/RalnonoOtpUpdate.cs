/*
 * Updates RALNONO_OTP records through a BridgeDAO, returning false before the bridge is called
 * when a guard fails.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoOtp
{
    internal class RalnonoOtpUpdate : EntityBase
    {
        private BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_OTP> bridgeDAO;

        public RalnonoOtpUpdate()
        {
            bridgeDAO = new BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_OTP>();
        }

        public bool Update(RALNONO.EFMODEL.DataModels.RALNONO_OTP data)
        {
            return this.IsNotNull(data) && this.IsGreaterThanZero(data.ID) && bridgeDAO.Update(data);
        }

        /// <summary>
        /// The single form needs a non-null record with a positive ID; the list form checks only
        /// that the list is not null, so an empty list still reaches the bridge.
        /// </summary>
        public bool UpdateList(List<RALNONO.EFMODEL.DataModels.RALNONO_OTP> listData)
        {
            return this.IsNotNull(listData) && bridgeDAO.UpdateList(listData);
        }
    }
}
