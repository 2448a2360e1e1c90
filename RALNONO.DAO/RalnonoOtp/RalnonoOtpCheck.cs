/*
 * Answers lock and duplicate-code questions for RALNONO_OTP records. IsUnLock is passed straight
 * to a BridgeDAO, while ExistsCode queries the table directly through its own AppContext.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Linq;

namespace RALNONO.DAO.RalnonoOtp
{
    class RalnonoOtpCheck : EntityBase
    {
        private BridgeDAO<RALNONO_OTP> bridgeDAO;

        public RalnonoOtpCheck()
            : base()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_OTP>();
        }

        public bool IsUnLock(long id)
        {
            return this.bridgeDAO.IsUnLock(id);
        }

        public bool ExistsCode(string code, long? id)
        {
            bool result = false;
            try
            {
                // A null code is compared as an empty string.
                code = code == null ? "" : code;
                id = id ?? -1;//Neu id la null -> Insert -> id khac tat ca cac ban ghi -> Gan id de 
                long countCheck = 0;
                using (AppContext context = new AppContext())
                {
                    // Counts other non-deleted rows with the same OTP_CODE. A row counts as
                    // deleted only when IS_DELETE is exactly 1, so null or any other value still
                    // conflicts. Example: for code ABC and id 5, row 5 is ignored, but a row 7
                    // with ABC makes the result true.
                    countCheck = context.RALNONO_OTP.Where(p => p.OTP_CODE.Equals(code) && p.ID != id && (!p.IS_DELETE.HasValue || p.IS_DELETE.Value != 1)).Count();
                }
                result = countCheck > 0;
            }
            catch (Exception)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), LogType.Error);
                // The error is logged and rethrown, so a failed query is never reported as false.
                throw;
            }

            return result;
        }
    }
}
