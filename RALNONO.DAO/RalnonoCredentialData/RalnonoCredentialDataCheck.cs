/*
 * Answers two questions about RALNONO_CREDENTIAL_DATA rows: whether a row is unlocked, which the
 * bridge DAO decides, and whether some other row that is not deleted already uses a DATA_KEY,
 * which is counted through a short-lived AppContext.
 */
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Linq;

namespace RALNONO.DAO.RalnonoCredentialData
{
    class RalnonoCredentialDataCheck : EntityBase
    {
        private RALNONO.DAO.Base.BridgeDAO<RALNONO_CREDENTIAL_DATA> bridgeDAO;

        public RalnonoCredentialDataCheck()
		{
			this.bridgeDAO = new RALNONO.DAO.Base.BridgeDAO<RALNONO_CREDENTIAL_DATA>();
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
                // A null code is searched as an empty string and a null id becomes -1. Example:
                // code "A" with id 5 returns true only if a row other than 5, with IS_DELETE not
                // 1, has key "A".
                code = code == null ? "" : code;
                id = id ?? -1;
                long count = 0;

                using (var context = new RALNONO.DAO.Base.AppContext())
                {
                    count = context.RALNONO_CREDENTIAL_DATA.AsQueryable().Where(p => p.DATA_KEY.Equals(code) && p.ID != id && p.IS_DELETE != 1).Count();
                }

                result = (count > 0);
                return result;
            }
            catch (Exception)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), LogType.Error);
                throw;
            }
        }
    }
}
