/*
 * Answers lock and code-uniqueness questions for activity-type rows; IsUnLock defers to a bridge
 * DAO, while ExistsCode counts matching rows itself.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Linq;

namespace RALNONO.DAO.RalnonoActivityType
{
    class RalnonoActivityTypeCheck : EntityBase
    {
		private RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> bridgeDAO;

        public RalnonoActivityTypeCheck() : base()
        {
			this.bridgeDAO = new RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE>();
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
				code = code == null ? "" : code;
				// A null id becomes -1, which excludes no row with a positive ID, so a new record
				// is checked against every row while an existing one skips itself.
				id = id ?? -1;
				long count = 0;
				using (var appContext = new RALNONO.DAO.Base.AppContext())
				{
					// Rows whose IS_DELETE is 1 are ignored; a null or any other value still
					// counts as a clash.
					count = appContext.RALNONO_ACTIVITY_TYPE.AsQueryable().Where(p => p.ACTIVITY_TYPE_CODE.Equals(code) && p.ID != id && (p.IS_DELETE == null || p.IS_DELETE.Value != 1)).Count();
				}
				result = (count > 0);
			}
			catch (Exception)
			{
				this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), Inventec.Core.EntityBase.LogType.Error);
				throw;
			}
			return result;
		}
    }
}
