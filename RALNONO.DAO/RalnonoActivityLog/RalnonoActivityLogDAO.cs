/*
 * Public entry point for activity-log persistence: each method hands its arguments to a worker
 * obtained from Worker.Get and turns any exception into a failure value. Create, update, delete
 * and truncate calls return false on exception, GetById returns null, and Get returns an empty
 * list after also setting param.HasException. IsUnLock differs: it logs and rethrows, so its
 * callers must handle errors themselves. Apart from the flag written by Get, the class keeps no
 * state of its own.
 */
using RALNONO.DAO.StagingObject;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoActivityLog
{
    public class RalnonoActivityLogDAO : EntityBase
    {
        /// <summary>
        /// Each worker property calls Worker.Get on every access and casts the result to the worker
        /// type; no instance is stored in this class.
        /// </summary>
        private RalnonoActivityLogCreate CreateWorker { get { return (RalnonoActivityLogCreate)Worker.Get<RalnonoActivityLogCreate>(); } }
        private RalnonoActivityLogUpdate UpdateWorker { get { return (RalnonoActivityLogUpdate)Worker.Get<RalnonoActivityLogUpdate>(); } }
        private RalnonoActivityLogDelete DeleteWorker { get { return (RalnonoActivityLogDelete)Worker.Get<RalnonoActivityLogDelete>(); } }
        private RalnonoActivityLogTruncate TruncateWorker { get { return (RalnonoActivityLogTruncate)Worker.Get<RalnonoActivityLogTruncate>(); } }
        private RalnonoActivityLogGet GetWorker { get { return (RalnonoActivityLogGet)Worker.Get<RalnonoActivityLogGet>(); } }
		private RalnonoActivityLogCheck CheckWorker { get { return (RalnonoActivityLogCheck)Worker.Get<RalnonoActivityLogCheck>(); } }

		public bool Create(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG data)
		{
			bool result = false;
			try
			{
				result = CreateWorker.Create(data);
			}
			catch (Exception ex)
			{
				LogSystem.Error(ex);
				// Any exception from the worker, including a database error, ends as false, so a
				// caller cannot tell a rejected argument from a failed write.
				result = false;
			}
			return result;
		}

		public bool CreateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> listData)
		{
			bool result = false;
			try
			{
				result = CreateWorker.CreateList(listData);
			}
			catch (Exception ex)
			{
				LogSystem.Error(ex);
				result = false;
			}
			return result;
		}

		public bool Update(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG data)
		{
			bool result = false;
			try
			{
				result = UpdateWorker.Update(data);
			}
			catch (Exception ex)
			{
				LogSystem.Error(ex);
				result = false;
			}
			return result;
		}

		public bool UpdateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> listData)
		{
			bool result = false;
			try
			{
				result = UpdateWorker.UpdateList(listData);
			}
			catch (Exception ex)
			{
				LogSystem.Error(ex);
				result = false;
			}
			return result;
		}

		public bool Delete(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG data)
		{
			bool result = false;
			try
			{
				result = DeleteWorker.Delete(data);
			}
			catch (Exception ex)
			{
				LogSystem.Error(ex);
				result = false;
			}
			return result;
		}

		public bool DeleteList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> listData)
		{
			bool result = false;
			try
			{
				result = DeleteWorker.DeleteList(listData);
			}
			catch (Exception ex)
			{
				LogSystem.Error(ex);
				result = false;
			}
			return result;
		}

		public bool Truncate(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG data)
		{
			bool result = false;
			try
			{
				result = TruncateWorker.Truncate(data);
			}
			catch (Exception ex)
			{
				LogSystem.Error(ex);
				result = false;
			}
			return result;
		}

		public bool TruncateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> listData)
		{
			bool result = false;
			try
			{
				result = TruncateWorker.TruncateList(listData);
			}
			catch (Exception ex)
			{
				LogSystem.Error(ex);
				result = false;
			}
			return result;
		}

		public List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> Get(RalnonoActivityLogSO search, CommonParam param)
		{
			List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG> result = new List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG>();
			try
			{
				// The worker catches its own query errors and returns an empty list without
				// setting param.HasException, so the flag below is set only when an exception
				// escapes the worker.
				result = GetWorker.Get(search, param);
			}
			catch (Exception ex)
			{
				// The flag is set before the list is cleared so the caller can tell an error from
				// a search that matched nothing; both return an empty list.
				param.HasException = true;
				LogSystem.Error(ex);
				result.Clear();
			}
			return result;
		}

		public RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG GetById(long id, RalnonoActivityLogSO search)
		{
			RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_LOG result = null;
			try
			{
				result = GetWorker.GetById(id, search);
			}
			catch (Exception ex)
			{
				LogSystem.Error(ex);
				result = null;
			}

			return result;
		}

		public bool IsUnLock(long id)
		{
			try
			{
				return this.CheckWorker.IsUnLock(id);
			}
			catch (Exception ex)
			{
				LogSystem.Error(ex);
				// Unlike the other methods, the exception propagates after logging, so a lock
				// check never quietly reports false.
				throw;
			}
		}
    }
}
