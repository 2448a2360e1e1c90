/*
 * Permanent removal of RALNONO_ROLE_USER rows goes through a BridgeDAO. A single record is removed
 * by its ID after null and positive-ID checks. A list is first screened for non-positive IDs, then
 * reloaded by ID in one query from a fresh AppContext. It is handed to TruncateListRaw only when
 * the reload finds exactly as many rows as were given.
 */
using Inventec.Core;
using RALNONO.EFMODEL.DataModels;
using RALNONO.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Common.Logging;
using System.Data.Entity.Validation;

namespace RALNONO.DAO.RalnonoRoleUser
{
    /// <summary>
    /// Permanently deletes RALNONO_ROLE_USER rows, by single record or by list, returning false instead
    /// of throwing on bad input or failed deletes.
    /// </summary>
    class RalnonoRoleUserTruncate : EntityBase
    {
        private BridgeDAO<RALNONO_ROLE_USER> bridgeDAO;

        public RalnonoRoleUserTruncate()
		{
            bridgeDAO = new BridgeDAO<RALNONO_ROLE_USER>();
		}

        public bool Truncate(RALNONO_ROLE_USER data)
        {
            // Short-circuiting means data.ID is read only after IsNotNull passes, and a
            // non-positive ID stops before the BridgeDAO is called.
            return IsNotNull(data) 
                && IsGreaterThanZero(data.ID) 
                && bridgeDAO.Truncate(data.ID);
        }
        
        public bool TruncateList(List<RALNONO_ROLE_USER> listData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                valid = valid && IsNotNullOrEmpty(listData);
                // When IsNotNullOrEmpty fails, result stays false and the database is not queried.
                if (valid)
                {
                    //Lay ra tat ca id de truy van mot lan
                    List<RALNONO_ROLE_USER> listIdNotFound = new List<RALNONO_ROLE_USER>();
                    List<long> listId = new List<long>();
                    foreach (RALNONO_ROLE_USER data in listData)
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

                    // A single ID of zero or less aborts the whole list: nothing is deleted, only
                    // an Info entry is logged, and result stays false.
                    if (listIdNotFound.Count > 0)
                    {
                        Logging("Danh sach du lieu can Truncate co ton tai id <= 0." +
                            LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), Inventec.Core.EntityBase.LogType.Info);
                    }
                    else
                    {
                        using (var context = new AppContext())
                        {
                            // One Contains query loads every row at once instead of one round trip
                            // per item.
                            List<RALNONO_ROLE_USER> listRaw = context.RALNONO_ROLE_USER.Where(o => listId.Contains(o.ID)).ToList();
                            // The count check catches IDs missing from the database. For example,
                            // inputs with IDs 4, 7 and 9, where 9 does not exist, load two rows; 2
                            // is not 3, so nothing is deleted. Duplicate IDs also fail, because
                            // the query returns each row only once.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                // The entities loaded here, not the caller's objects, are passed
                                // on for deletion.
                                result = bridgeDAO.TruncateListRaw(listRaw);
                            }
                            else
                            {
                                Logging("Danh sach du lieu truy van duoc de truncate null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." +
                                    LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) +
                                    LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), Inventec.Core.EntityBase.LogType.Info);
                            }
                        }
                    }
                }
            }
            catch (DbEntityValidationException ex)
            {
                // Validation failures also log their entity error details before the input list,
                // which the generic catch below does not do.
                Logging(LogUtil.TraceDbException(ex), Inventec.Core.EntityBase.LogType.Error);
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
