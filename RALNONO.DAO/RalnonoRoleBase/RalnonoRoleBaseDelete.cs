/*
 * Removes RALNONO_ROLE_BASE rows through a BridgeDAO, either one entity by its ID or a whole list
 * in a single all-or-nothing call. The list path first sets aside items whose ID is not positive.
 * It then reloads the matching rows from a fresh AppContext and passes them to the bridge only
 * when the reloaded count equals the input count. Failures are logged and reported as false.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoRoleBase
{
    /// <summary>
    /// Deletes RALNONO_ROLE_BASE rows by ID, singly or as a whole batch; a batch is deleted only when
    /// every item is accounted for.
    /// </summary>
    class RalnonoRoleBaseDelete : EntityBase
    {
        /// <summary>
        /// Generic data-access bridge typed to RALNONO_ROLE_BASE, created once per instance in the
        /// constructor and used by both delete paths.
        /// </summary>
        BridgeDAO<RALNONO_ROLE_BASE> bridgeDAO;

        public RalnonoRoleBaseDelete()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_ROLE_BASE>();
        }

        public bool Delete(RALNONO_ROLE_BASE data)
        {
            // The && chain short-circuits, so bridgeDAO.Delete runs only after the null and ID
            // checks pass, and its result becomes the return value.
            return this.IsNotNull(data) && this.IsGreaterThanZero(data.ID) && this.bridgeDAO.Delete(data.ID);
        }


        public bool DeleteList(List<RALNONO_ROLE_BASE> listData)
        {
            var result = false;
            try
            {
                if (IsNotNullOrEmpty(listData))
                {
                    // Collects items with ID <= 0; a single entry here stops the whole batch with
                    // a log line and a false result.
                    var listIdNotFound = new List<RALNONO_ROLE_BASE>();
                    var listId = new List<long>();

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
                        this.Logging("Danh sach du lieu can delete co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), Inventec.Core.EntityBase.LogType.Info);
                    }
                    else {
                        using (var context = new AppContext())
                        {
                            var listRaw = context.RALNONO_ROLE_BASE.Where(o => listId.Contains(o.ID)).ToList();
                            // Comparing against listData.Count rather than listId.Count means
                            // duplicates and missing rows both block the delete. For example,
                            // input IDs 5 and 5 reload one row, and 1 ≠ 2, so nothing is deleted.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                result = this.bridgeDAO.DeleteListRaw(listRaw);
                            }
                            else
                            {
                                this.Logging("Danh sach du lieu truy van duoc de delete null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), Inventec.Core.EntityBase.LogType.Info);
                            }
                        }
                    }
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Validation failures log the detailed DB trace plus the input list, while any
                // other exception below logs only the input; both paths end with false.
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
