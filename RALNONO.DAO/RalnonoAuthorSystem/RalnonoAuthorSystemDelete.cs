/*
 * Removes RALNONO_AUTHOR_SYSTEM rows through a BridgeDAO created for each instance. A single
 * delete passes only the row's ID to the bridge. A list delete first re-reads the rows by ID in
 * its own AppContext and hands those loaded rows to the bridge. Every input item must match a
 * stored row before anything is removed.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoAuthorSystem
{
    class RalnonoAuthorSystemDelete : Inventec.Core.EntityBase
    {
        private BridgeDAO<RALNONO_AUTHOR_SYSTEM> bridgeDAO;

        public RalnonoAuthorSystemDelete()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_AUTHOR_SYSTEM>();
        }

        /// <summary>
        /// Returns false without calling the bridge when data is null or its ID is not above zero;
        /// otherwise it returns the bridge's result unchanged.
        /// </summary>
        public bool Delete(RALNONO_AUTHOR_SYSTEM data)
        {
            bool result = false;
            if (IsNotNull(data) && IsGreaterThanZero(data.ID))
            {
                result = this.bridgeDAO.Delete(data.ID);
            }
            return result;
        }

        public bool DeleteList(List<RALNONO_AUTHOR_SYSTEM> listData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                valid = valid && this.IsNotNullOrEmpty(listData);
                if (valid)
                {
                    var listIdNotFound = new List<RALNONO_AUTHOR_SYSTEM>();
                    var listId = new List<long>();
                    // A single item with ID <= 0 stops the whole batch: the bad items are logged
                    // and the method returns false without querying the database.
                    foreach (RALNONO_AUTHOR_SYSTEM data in listData)
                    {
                        if (data.ID > 0)
                        {
                            listId.Add(data.ID);
                        }
                        else
                        {
                            listIdNotFound.Add(data);
                        }
                    }

                    if (listIdNotFound.Count > 0)
                    {
                        base.Logging("Danh sach du lieu can delete co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.Error);
                    }
                    else
                    {
                        using (var context = new AppContext())
                        {
                            // The rows are loaded in this context, so the bridge receives entities
                            // read from the database rather than the caller's objects.
                            var listRaw = context.RALNONO_AUTHOR_SYSTEM.Where(o => listId.Contains(o.ID)).ToList();
                            // Nothing is deleted unless every item matches a row. A missing ID
                            // makes the counts differ, and so does an input that repeats an ID:
                            // items with IDs 5, 5 and 7 load only two rows against three inputs,
                            // so the batch is logged and false is returned.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                result = bridgeDAO.DeleteListRaw(listRaw);
                            }
                            else
                            {
                                base.Logging("Danh sach du lieu truy van duoc de delete null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." 
                                    + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData)
                                    + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), LogType.Error);
                            }
                        }
                    }
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
            {
                // Validation failures get their entity errors traced before the input list is
                // logged; both failure paths return false.
                base.Logging(LogUtil.TraceDbException(dbEx), LogType.Error);
                base.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                LogSystem.Error(dbEx);
                result = false;
            }
            catch (Exception ex)
            {
                base.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
