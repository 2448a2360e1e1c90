/*
 * Reads activity-log rows from a fresh database context. Get combines every expression in the
 * search object with AND, orders by the search's field and direction, applies paging from param,
 * and writes the unpaged match count back into param.Count. GetById applies the same filters on
 * top of a fixed ID and returns the single match or null. Both methods catch and log their own
 * exceptions.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoActivityLog
{
    class RalnonoActivityLogGet : EntityBase
    {
		public List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> Get(RALNONO.DAO.StagingObject.RalnonoActivityLogSO search, CommonParam param)
        {
			List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> result = new List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG>();
			try
			{
				bool valid = true;
				// Without param nothing is queried and an empty list is returned.
				valid = valid && IsNotNull(param);
								
				if (valid)
				{
					using (var appContext = new RALNONO.DAO.Base.AppContext())
                    {
                        #region Process has search
						var query = appContext.RALNONO_ACTIVITY_LOG.AsQueryable();
						if (search.listRalnonoActivityLogExpression != null && search.listRalnonoActivityLogExpression.Count > 0)
						{
							foreach (var func in search.listRalnonoActivityLogExpression)
							{
								query = query.Where(func);
							}
						}
                        #endregion

                        // Missing paging values mean no paging: Start 20 with Limit 10 returns
                        // rows 21 to 30 of the ordered query, while both null return every match.
                        int start = param.Start ?? 0;
						int limit = param.Limit ?? int.MaxValue;
						result = RALNONO.DAO.Base.ReflectionQueryable.OrderByProperty(query, search.OrderField, search.OrderDirection).Skip(start).Take(limit).ToList<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG>();
						// This count runs on the filtered query without Skip and Take, so Count is
						// the total number of matches, not the page size.
						param.Count = query.Select(r => r).Count();
					}
				}
			}
			catch (Exception ex)
			{
				this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), Inventec.Core.EntityBase.LogType.Error);
				Inventec.Common.Logging.LogSystem.Error(ex);
				result.Clear();
			}
			return result;
		}

		public RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG GetById(long id, RALNONO.DAO.StagingObject.RalnonoActivityLogSO search)
		{
			RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG result = null;
			try
			{
				bool valid = true;
				valid = valid && IsGreaterThanZero(id);
				
				if (valid)
				{
					using (var appContext = new RALNONO.DAO.Base.AppContext())
                    {
                        #region Process search
                        var query = from p in appContext.RALNONO_ACTIVITY_LOG.Where(p => p.ID == id) select p;
						if (search.listRalnonoActivityLogExpression != null && search.listRalnonoActivityLogExpression.Count > 0)
						{
							foreach (var func in search.listRalnonoActivityLogExpression)
							{
								query = query.Where(func);
							}
						}
                        #endregion
						
						// SingleOrDefault gives null when nothing matches; if more than one row
						// matched it would throw, and the catch below turns that into null as
						// well.
						result = query.SingleOrDefault();						
					}
				}
			}
			catch (Exception ex)
			{
				this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), Inventec.Core.EntityBase.LogType.Error);
				Inventec.Common.Logging.LogSystem.Error(ex);
				result = null;
			}
			return result;
		}
    }
}
