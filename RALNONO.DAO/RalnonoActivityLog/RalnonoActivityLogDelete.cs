/*
 * Deletes activity-log rows by id through a bridge DAO. A single delete passes only the row's ID,
 * which must be above zero. A list delete rejects the whole batch if any ID is not positive,
 * reloads the rows by ID, and calls the bridge's raw list delete only when the reload returns
 * exactly as many rows as were passed in.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoActivityLog
{
    class RalnonoActivityLogDelete : EntityBase
    {
		private RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> bridgeDAO;

        public RalnonoActivityLogDelete() : base()
        {
			this.bridgeDAO = new RALNONO.DAO.Base.BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG>();
        }

        public bool Delete(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG data)
        {
			return IsNotNull(data) && IsGreaterThanZero(data.ID) && this.bridgeDAO.Delete(data.ID);
		}
	
		public bool DeleteList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> listData)
		{
			bool result = false;			
			try
			{
				bool valid = true;
				valid = valid && IsNotNullOrEmpty(listData);
				
				if (valid)
				{
					List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> listIdNotFound = new List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG>();
					List<long> listId = new List<long>();
					foreach (RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG item in listData)
					{
						// Items with an ID of zero or less are gathered so that a single such item
						// stops the whole batch below.
						if (item.ID > 0)
						{
							listId.Add(item.ID);
						}
						else
						{
							listIdNotFound.Add(item);
						}				
					}
					if (listIdNotFound.Count > 0)
					{
						this.Logging("Danh sach du lieu can delete co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), Inventec.Core.EntityBase.LogType.Warning);
					}
					else
					{						
						using (var appContext = new RALNONO.DAO.Base.AppContext())
						{
							// Rows are loaded from a new context, and these loaded entities, not
							// the caller's objects, are what the bridge receives.
							List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> listRaw = appContext.RALNONO_ACTIVITY_LOG.Where(o => listId.Contains(o.ID)).ToList();
							// The count check catches both missing rows and repeated IDs: input
							// IDs [5, 5] load one row, so 1 differs from 2 and nothing is deleted;
							// a warning is logged instead.
							if (listRaw != null && listRaw.Count == listData.Count)
							{
								result = this.bridgeDAO.DeleteListRaw(listRaw);
							}
							else
							{
								this.Logging("Danh sach du lieu truy van duoc de delete null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), Inventec.Core.EntityBase.LogType.Warning);
							}
						}
					}
				}
			}
			catch (System.Data.Entity.Validation.DbEntityValidationException ex)
			{
				// Validation errors are traced in detail, then the input list is logged and false
				// returned.
				this.Logging(Inventec.Common.Logging.LogUtil.TraceDbException(ex), Inventec.Core.EntityBase.LogType.Error);
				this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), Inventec.Core.EntityBase.LogType.Error);
				Inventec.Common.Logging.LogSystem.Error(ex);
				result = false;
			}
			catch (Exception ex)
			{
				this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), Inventec.Core.EntityBase.LogType.Error);
				Inventec.Common.Logging.LogSystem.Error(ex);
				result = false;
			}
			return result;
		}
    }
}
