/*
 * Removes RALNONO_ACTIVITY_TYPE rows through a BridgeDAO created with each instance, either a
 * single row by its ID or a batch. The batch path first checks every ID and then reloads the
 * matching rows in a fresh AppContext. It hands them to BridgeDAO.DeleteListRaw only when the
 * reload returns exactly as many rows as were passed in. An invalid ID, a count mismatch or an
 * exception all end in false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Common.Logging;
using Inventec.Core;
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.DAO.RalnonoActivityType
{
    class RalnonoActivityTypeDelete : EntityBase
    {
        private BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> bridgeDAO;

        public RalnonoActivityTypeDelete()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE>();
        }
        /// <summary>
        /// Short-circuits: a null entity or an ID of zero or less returns false before the bridge
        /// is called. Only the ID reaches the bridge, not the entity's other fields.
        /// </summary>
        public bool Delete(RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE data)
        {
            return this.IsNotNull(data) && this.IsGreaterThanZero(data.ID) && this.bridgeDAO.Delete(data.ID);
        }

        public bool DeleteList(List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> listData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                valid = valid && this.IsNotNullOrEmpty(listData);
                if (valid)
                {
                    List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> listIdNotFound = new List<RALNONO_ACTIVITY_TYPE>();
                    List<long> listId = new List<long>();
                    // Splits the input into positive IDs and items with ID <= 0. A single
                    // non-positive ID, for example one item with ID 0 among ten valid ones, makes
                    // the whole batch log a debug message and return false without querying.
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
                        this.Logging("Danh sach du lieu can delete co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), Inventec.Core.EntityBase.LogType.Debug);
                    }
                    else
                    {
                        using (var context = new AppContext())
                        {
                            var listRaw = context.RALNONO_ACTIVITY_TYPE.Where(o => listId.Contains(o.ID)).ToList();
                            // The count check rejects both missing rows and duplicate IDs. Input
                            // IDs 5, 5 and 7 query two rows; 2 is not 3, so nothing is deleted and
                            // both lists are logged at debug level.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                result = this.bridgeDAO.DeleteListRaw(listRaw);
                            }
                            else
                            {
                                this.Logging("Danh sach du lieu truy van duoc de delete null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), Inventec.Core.EntityBase.LogType.Debug);
                            }
                        }
                    }
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Entity validation errors get their detailed trace logged before the input list,
                // then end in false like any other exception.
                this.Logging(LogUtil.TraceDbException(ex), Inventec.Core.EntityBase.LogType.Error);
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
