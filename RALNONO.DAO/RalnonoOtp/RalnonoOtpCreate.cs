/*
 * Inserts RALNONO_OTP records through a BridgeDAO built in the constructor.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoOtp
{
    class RalnonoOtpCreate : EntityBase
    {
        private BridgeDAO<RALNONO_OTP> bridgeDAO;

        public RalnonoOtpCreate()
            : base()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_OTP>();
        }

        public bool Create(RALNONO_OTP data)
        {
            // Null data returns false without touching the bridge; no ID check is made.
            return IsNotNull(data) && this.bridgeDAO.Create(data);
        }

        public bool CreateList(List<RALNONO_OTP> listData)
        {
            // Only null is rejected; an empty list is passed on to bridgeDAO.CreateList.
            return IsNotNull(listData) && this.bridgeDAO.CreateList(listData);
        }
    }
}
