/*
 * Removes RALNONO_CONTROL rows through a BridgeDAO created once per instance. Delete checks a
 * single object and its ID before passing on only the ID. DeleteList checks every ID, reloads the
 * matching rows in its own AppContext, and hands them to the bridge only when every input row was
 * found. Any exception is logged along with the input list and reported as false.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;

namespace RALNONO.DAO.RalnonoControl
{
    internal class RalnonoControlDelete : EntityBase
    {
        private BridgeDAO<RALNONO_CONTROL> bridgeDAO;

        public RalnonoControlDelete()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_CONTROL>();
        }

        public bool Delete(RALNONO_CONTROL data)
        {
            // The && chain stops at the first false check, so the bridge is called only for
            // non-null data with an ID above zero.
            return this.IsNotNull(data)
                && this.IsGreaterThanZero(data.ID)
                && this.bridgeDAO.Delete(data.ID);
        }

        public bool DeleteList(List<RALNONO_CONTROL> listData)
        {
            bool result = false;

            try
            {
                bool valid = true;
                valid = valid && this.IsNotNullOrEmpty(listData);
                if (valid)
                {
                    List<RALNONO_CONTROL> listIdNotFound = new List<RALNONO_CONTROL>();
                    List<long> listId = new List<long>();
                    // Items are split by ID. A single item with ID 0 or less blocks the whole
                    // batch: it is only logged as a warning, and the method returns false.
                    foreach (var item in listData)
                    {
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
                        this.Logging("Danh sach du lieu can delete co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.Warn);
                    }
                    else
                    {
                        // The context is disposed at the end of this block, after the bridge call
                        // returns.
                        using (AppContext appContext = new AppContext())
                        {
                            //Lay danh sach du lieu raw
                            var listRaw = appContext.RALNONO_CONTROL.Where(o => listId.Contains(o.ID)).ToList();
                            // The fetched count must equal the input count. For IDs 5, 7 and 9
                            // where 9 no longer exists, 2 rows come back and nothing is deleted.
                            // Duplicated IDs such as 5 and 5 also fail, because Contains matches
                            // that row only once, giving 1 against 2.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                // The rows loaded from this context are passed to DeleteListRaw,
                                // not the caller's objects.
                                result = this.bridgeDAO.DeleteListRaw(listRaw);
                            }
                            else
                            {
                                this.Logging("Danh sach du lieu truy van duoc de delete null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), LogType.Warn);
                            }
                        }
                    }
                }
            }
            catch (DbEntityValidationException ex)
            {
                // Entity validation failures are caught before the general handler so that their
                // details are traced first.
                Logging(LogUtil.TraceDbException(ex), LogType.Error);
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }

            return result;
        }
    }
}
