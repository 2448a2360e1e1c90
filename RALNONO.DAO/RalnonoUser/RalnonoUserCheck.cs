/*
 * Answers questions about RALNONO_USER rows: IsUnLock defers to BridgeDAO, while ExistsCode
 * queries AppContext directly and, unlike the token lookups, logs its inputs and rethrows on
 * failure.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Linq;

namespace RALNONO.DAO.RalnonoUser
{
    class RalnonoUserCheck : EntityBase
    {
        private BridgeDAO<RALNONO_USER> bridgeDAO;

        public RalnonoUserCheck()
        {
            bridgeDAO = new BridgeDAO<RALNONO_USER>();
        }

        public bool IsUnLock(long id)
        {
            return bridgeDAO.IsUnLock(id);
        }

        public bool ExistsCode(string code, long? id)
        {
            bool result = false;
            try
            {
                code = code == null ? "" : code;
                // A null id becomes -1, so only a row with ID -1 is left out; a given id excludes
                // that row, letting an existing user keep its own login name.
                id = id.HasValue ? id.Value : -1;
                long count = 0;
                using (AppContext context = new AppContext())
                {
                    // Rows with IS_DELETE equal to 1 are ignored, and a null IS_DELETE counts as
                    // not deleted. A null code is now empty and matches only empty login names.
                    count = (from p in context.RALNONO_USER where p.LOGINNAME.Equals(code) && p.ID != id && (p.IS_DELETE ?? 0) != 1 select p).Count();
                }
                result = count > 0;
            }
            catch (Exception)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), LogType.Error);
                throw;
            }

            return result;
        }
    }
}
