/*
 * Deletes RALNONO_OTP rows by ID through a BridgeDAO, either one record or a list. Both paths
 * reject records whose ID is not positive before anything reaches the bridge. The list path also
 * reloads the rows from the database and hands them on only when every input record was found, so
 * from this class's side a list is deleted whole or not at all.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using Inventec.Common.Repository;
using Inventec.Common.Logging;
using System.Data.Entity.Validation;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoOtp
{
    internal class RalnonoOtpDelete : EntityBase
    {
        private BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_OTP> bridgeDAO;

        public RalnonoOtpDelete()
        {
            bridgeDAO = new BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_OTP>();
        }

        /// <summary>
        /// Short-circuit evaluation means a null record or an ID of zero or less returns false
        /// without calling the bridge.
        /// </summary>
        public bool Delete(RALNONO.EFMODEL.DataModels.RALNONO_OTP data)
        {
            return this.IsNotNull(data) && this.IsGreaterThanZero(data.ID) && bridgeDAO.Delete(data.ID);
        }

        /// <summary>
        /// Returns true only when the bridge deletes the reloaded rows; a null or empty list, any
        /// non-positive ID, a count mismatch or any exception all give false.
        /// </summary>
        public bool DeleteList(List<RALNONO.EFMODEL.DataModels.RALNONO_OTP> listData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                valid = valid && this.IsNotNullOrEmpty(listData);
                if (valid)
                {
                    List<RALNONO.EFMODEL.DataModels.RALNONO_OTP> listIdNotFound = new List<RALNONO.EFMODEL.DataModels.RALNONO_OTP>();
                    List<long> listId = new List<long>();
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
                    // A single bad ID fails the whole list: the invalid records are logged and
                    // nothing is queried or deleted.
                    if (listIdNotFound.Count > 0)
                    {
                        Logging("Danh sach du lieu can delete co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), Inventec.Core.EntityBase.LogType.ERROR);
                    }
                    else
                    {
                        using (AppContext context = new AppContext())
                        {
                            var listRaw = context.RALNONO_OTP.Where(o => listId.Contains(o.ID)).ToList();
                            // The reloaded count must equal the input count, and both IDs that no
                            // longer exist and repeated IDs shrink it. For example, an input with
                            // IDs 7, 7 and 9 loads two rows against three records, so nothing is
                            // deleted.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                result = bridgeDAO.DeleteListRaw(listRaw);
                            }
                            else
                            {
                                Logging("Danh sach du lieu truy van duoc de delete null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), Inventec.Core.EntityBase.LogType.ERROR);
                            }
                        }
                    }
                }
            }
            catch (DbEntityValidationException ex)
            {
                Logging(LogUtil.TraceDbException(ex), Inventec.Core.EntityBase.LogType.EXCEPTION);
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), Inventec.Core.EntityBase.LogType.EXCEPTION);
                LogSystem.Error(ex);
                result = false;
            }
            catch (System.Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), Inventec.Core.EntityBase.LogType.EXCEPTION);
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
