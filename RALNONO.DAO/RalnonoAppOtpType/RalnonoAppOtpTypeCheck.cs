/*
 * Answers whether the RALNONO_APP_OTP_TYPE record with a given ID is unlocked by passing the ID
 * directly to a BridgeDAO created in the constructor.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;

namespace RALNONO.DAO.RalnonoAppOtpType
{
    internal class RalnonoAppOtpTypeCheck : EntityBase
    {
        private BridgeDAO<RALNONO_APP_OTP_TYPE> bridgeDAO;

        public RalnonoAppOtpTypeCheck()
        {
            bridgeDAO = new BridgeDAO<RALNONO_APP_OTP_TYPE>();
        }
        public bool IsUnLock(long id)
        {
            return bridgeDAO.IsUnLock(id);
        }
    }
}
