using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using System;
using System.Linq;

namespace RALNONO.DAO.RalnonoAuthorSystem
{
    class RalnonoAuthorSystemCheck : Inventec.Core.EntityBase
    {
        private BridgeDAO<RALNONO_AUTHOR_SYSTEM> bridgeDAO;

        public RalnonoAuthorSystemCheck()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_AUTHOR_SYSTEM>();
        }

        public bool IsUnLock(long id)
        {
            return this.bridgeDAO.IsUnLock(id);
        }

        /// <summary>
        /// True when another author system that is not deleted already has this code; id is left
        /// out so an edited record does not clash with itself. Errors are logged and rethrown.
        /// </summary>
        public bool ExistsCode(string code, long? id)
        {
            bool result = false;
            try
            {
                code = code == null ? "" : code;
                id = id ?? -1;
                long count = 0;
                using (var context = new AppContext())
                {
                    count = context.RALNONO_AUTHOR_SYSTEM.AsQueryable().Where(p => p.AUTHOR_SYSTEM_CODE.Equals(code) && p.ID != id && (p.IS_DELETE == null || p.IS_DELETE.Value != 1)).Count();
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
