/*
 * Checks whether an application code is already used by another record not marked deleted, and
 * passes lock checks straight to the shared bridge object. Failures in the code query are logged
 * with their inputs and rethrown to the caller.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.DAO.Base;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Linq;

namespace RALNONO.DAO.RalnonoApplication
{
    class RalnonoApplicationCheck : EntityBase
    {
        private BridgeDAO<RALNONO_APPLICATION> bridgeDAO;
        public RalnonoApplicationCheck()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_APPLICATION>();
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
                code = (code == null) ? "" : code;
                // A null id becomes -1, so the ID filter below excludes nothing for a new record.
                // For an existing record its own row is excluded, so keeping its current code does
                // not count as a clash.
                id = id ?? -1;
                long count = 0;
                using (var dbContext = new AppContext())
                {
                    count = dbContext.RALNONO_APPLICATION.AsQueryable().Where(p => p.APPLICATION_CODE.Equals(code) && p.ID != id && p.IS_DELETE != 1).Count();
                }
                result = count > 0;
            }
            catch (Exception)
            {
                base.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code)+LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), LogType.Error);
                throw;
            }
            return result;
        }
    }
}
