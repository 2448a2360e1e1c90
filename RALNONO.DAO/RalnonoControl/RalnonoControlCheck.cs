using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Linq;

namespace RALNONO.DAO.RalnonoControl
{
    class RalnonoControlCheck : EntityBase
    {
        private BridgeDAO<RALNONO_CONTROL> bridgeDAO = null;

        public RalnonoControlCheck()
        {
            bridgeDAO = new BridgeDAO<RALNONO_CONTROL>();
        }

        public bool IsUnLock(long id)
        {
            return bridgeDAO.IsUnLock(id);
        }

        /// <summary>
        /// Returns true when another control that is not deleted (IS_DELETE null or not 1) already
        /// uses the code; id is the record's own ID, excluded so it does not match itself.
        /// </summary>
        public bool ExistsCode(string code, long? id)
        {
            bool result = false;
            try
            {
                // A null code is compared as the empty string instead of failing on null.
                code = (code == null ? "" : code);
                // A null id becomes -1, so no row is excluded by ID.
                id = (id != null ? id.Value : -1);
                long count = 0;
                using (AppContext ct = new AppContext())
                {
                    count = ct.RALNONO_CONTROL.AsQueryable().Where(p => p.CONTROL_CODE.Equals(code) && p.ID != id && (!p.IS_DELETE.HasValue || p.IS_DELETE.Value != 1)).Count();
                }
                result = count > 0;
            }
            catch (Exception)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), LogType.Error);
                // Unlike the Get methods, errors are logged and then rethrown.
                throw;
            }
            return result;
        }
    }
}
