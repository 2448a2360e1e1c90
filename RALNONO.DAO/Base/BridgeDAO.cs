using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Reflection;

namespace RALNONO.DAO.Base
{
    /// <summary>
    /// Writes rows of one table, each call in its own context. Create stamps CREATE_TIME and
    /// MODIFY_TIME, every other write MODIFY_TIME; Delete only marks IS_DELETE = 1, Truncate removes.
    /// A failed write is logged and gives false; IsUnLock lets its exceptions through.
    /// </summary>
    class BridgeDAO<RAW> : EntityBase where RAW : class
    {
        private static readonly PropertyInfo IS_ACTIVE = typeof(RAW).GetProperty("IS_ACTIVE");
        private static readonly PropertyInfo IS_DELETE = typeof(RAW).GetProperty("IS_DELETE");
        private static readonly PropertyInfo CREATE_TIME = typeof(RAW).GetProperty("CREATE_TIME");
        private static readonly PropertyInfo MODIFY_TIME = typeof(RAW).GetProperty("MODIFY_TIME");

        public bool Create(RAW data)
        {
            return this.Save(new List<RAW> { data }, EntityState.Added);
        }

        public bool CreateList(List<RAW> listData)
        {
            return this.Save(listData, EntityState.Added);
        }

        public bool Update(RAW data)
        {
            return this.Save(new List<RAW> { data }, EntityState.Modified);
        }

        public bool UpdateList(List<RAW> listData)
        {
            return this.Save(listData, EntityState.Modified);
        }

        /// <summary>
        /// Marks the row deleted; false when no row has this id.
        /// </summary>
        public bool Delete(long id)
        {
            bool result = false;
            try
            {
                RAW raw = this.Find(id);
                result = raw != null && this.DeleteListRaw(new List<RAW> { raw });
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Marks the given rows deleted; they may still belong to the caller's context.
        /// </summary>
        public bool DeleteListRaw(List<RAW> listRaw)
        {
            foreach (RAW raw in listRaw)
            {
                IS_DELETE.SetValue(raw, (short?)1);
            }
            return this.Save(listRaw, EntityState.Modified);
        }

        /// <summary>
        /// Removes the row; false when no row has this id.
        /// </summary>
        public bool Truncate(long id)
        {
            bool result = false;
            try
            {
                RAW raw = this.Find(id);
                result = raw != null && this.TruncateListRaw(new List<RAW> { raw });
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool TruncateListRaw(List<RAW> listRaw)
        {
            return this.Save(listRaw, EntityState.Deleted);
        }

        /// <summary>
        /// True when the row exists and IS_ACTIVE is 1.
        /// </summary>
        public bool IsUnLock(long id)
        {
            RAW raw = this.Find(id);
            return raw != null && Convert.ToInt64(IS_ACTIVE.GetValue(raw) ?? 0L) == 1;
        }

        private RAW Find(long id)
        {
            using (var context = new AppContext())
            {
                return (RAW)context.GetDbSet<RAW>().Find(id);
            }
        }

        private bool Save(List<RAW> listData, EntityState state)
        {
            bool result = false;
            try
            {
                long? now = Inventec.Common.DateTime.Get.Now();
                using (var context = new AppContext())
                {
                    foreach (RAW data in listData)
                    {
                        if (state == EntityState.Added)
                        {
                            CREATE_TIME.SetValue(data, now);
                            // A new row is unlocked unless the caller says otherwise.
                            if (IS_ACTIVE.GetValue(data) == null) IS_ACTIVE.SetValue(data, (short?)1);
                        }
                        if (state != EntityState.Deleted) MODIFY_TIME.SetValue(data, now);
                        var entry = context.Entry(data);
                        entry.State = state;
                        // An update keeps the creation stamp the row already has.
                        if (state == EntityState.Modified) entry.Property("CREATE_TIME").IsModified = false;
                    }
                    context.SaveChanges();
                    result = true;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                this.Logging(LogUtil.TraceDbException(ex), LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
