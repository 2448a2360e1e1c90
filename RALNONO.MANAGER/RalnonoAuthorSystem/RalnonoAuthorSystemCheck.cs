/*
 * Validation helpers for RALNONO_AUTHOR_SYSTEM records, called by the delete and lock operations
 * before they write. Each check returns a bool and records its outcome on the param inherited from
 * BusinessBase. That outcome is a bug code when input is null or a record is not found, a user
 * message when a record is locked or a code is taken, and HasException when anything throws. Every
 * method catches its own exceptions, logs them and returns false, so callers can chain checks with
 * && and stop at the first failure. Lookups go through RalnonoAuthorSystemGet built on the same
 * param, so the getter's errors land beside the checker's own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using RALNONO.MANAGER.Base;
using RALNONO.LibraryConfig;

namespace RALNONO.MANAGER.RalnonoAuthorSystem
{
    internal class RalnonoAuthorSystemCheck : BusinessBase
    {
        internal RalnonoAuthorSystemCheck()
            : base()
        {

        }

        /// <summary>
        /// Passing the caller's CommonParam lets the caller see every bug code, message and
        /// HasException flag set by these checks.
        /// </summary>
        internal RalnonoAuthorSystemCheck(Inventec.Core.CommonParam paramCheck)
            : base(paramCheck)
        {

        }

        internal bool VerifyRequireField(RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM data)
        {
            bool valid = true;
            try
            {
                // Throwing and catching the null case routes it into the ArgumentNullException
                // branch, which sets the PARAM bug code and logs at warning level rather than
                // error; only a null record is rejected, and no individual field is checked.
                if (data == null) throw new ArgumentNullException("data");
            }
            catch (ArgumentNullException ex)
            {
                RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, RALNONO.LibraryBug.Bug.Enum.PARAM);
                Inventec.Common.Logging.LogSystem.Warn(ex);
                valid = false;
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                valid = false;
                param.HasException = true;
            }
            return valid;
        }

        /// <summary>
        /// Confirms that a row with this id exists; the fetched row is discarded, so callers that
        /// need it use the ref overload instead.
        /// </summary>
        internal bool VerifyId(long id)
        {
            bool valid = true;
            try
            {
                // The getter also returns null when its own lookup fails, so a failed read is
                // reported here as NOT_FOUND too, beside the getter's HasException.
                RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM raw = new RalnonoAuthorSystemGet(param).GetById(id);
                if (raw == null)
                {
                    RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, RALNONO.LibraryBug.Bug.Enum.NOT_FOUND);
                    this.Logging("Id invalid." + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), Inventec.Core.EntityBase.LogType.Error);
                    valid = false;
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                valid = false;
                param.HasException = true;
            }
            return valid;
        }

        /// <summary>
        /// Same lookup as the overload above, but the fetched row is handed back through data,
        /// which stays null on a miss; Delete and ChangeLock use it to avoid a second read.
        /// </summary>
        internal bool VerifyId(long id, ref RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM data)
        {
            bool valid = true;
            try
            {
                data = new RalnonoAuthorSystemGet(param).GetById(id);
                if (data == null)
                {
                    RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, RALNONO.LibraryBug.Bug.Enum.NOT_FOUND);
                    this.Logging("Id invalid." + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), Inventec.Core.EntityBase.LogType.Error);
                    valid = false;
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                valid = false;
                param.HasException = true;
            }
            return valid;
        }

        internal bool VerifyIds(List<long> listId)
        {
            bool valid = true;
            try
            {
                // A null or empty list passes without any query, so a caller that needs at least
                // one id must check that itself.
                if (listId != null && listId.Count > 0)
                {
                    RalnonoAuthorSystemFilterQuery filter = new RalnonoAuthorSystemFilterQuery();
                    filter.IDs = listId;
                    var listData = new RalnonoAuthorSystemGet(param).Get(filter);
                    // Only counts are compared, so asking for ids 3, 7 and 9 and getting two rows
                    // back fails with NOT_FOUND; a list with a repeated id passes only if the
                    // query returns that same number of rows.
                    if (listData == null || listId.Count != listData.Count)
                    {
                        RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, RALNONO.LibraryBug.Bug.Enum.NOT_FOUND);
                        this.Logging("ListId invalid." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listId), listId), Inventec.Core.EntityBase.LogType.Error);
                        valid = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                valid = false;
                param.HasException = true;
            }
            return valid;
        }

        /// <summary>
        /// On success the fetched rows are appended to listObject, which must be non-null; a null
        /// list throws at AddRange and is reported through HasException, and on a count mismatch
        /// nothing is added.
        /// </summary>
        internal bool VerifyIds(List<long> listId, List<RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM> listObject)
        {
            bool valid = true;
            try
            {
                if (listId != null && listId.Count > 0)
                {
                    RalnonoAuthorSystemFilterQuery filter = new RalnonoAuthorSystemFilterQuery();
                    filter.IDs = listId;
                    var listData = new RalnonoAuthorSystemGet(param).Get(filter);
                    if (listData == null || listId.Count != listData.Count)
                    {
                        RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, RALNONO.LibraryBug.Bug.Enum.NOT_FOUND);
                        this.Logging("ListId invalid." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listId), listId), Inventec.Core.EntityBase.LogType.Error);
                        valid = false;
                    }
                    else
                    {
                        listObject.AddRange(listData);
                    }
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                valid = false;
                param.HasException = true;
            }
            return valid;
        }

        internal bool IsUnLock(RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM data)
        {
            bool result = true;
            try
            {
                // A record counts as unlocked only when IS_ACTIVE equals
                // StandardConstant.IS_ACTIVE; a null data throws here and is reported as an
                // exception, not as the TuLocKhongChoPhepThaoTac message.
                if (!(data.IS_ACTIVE == StandardConstant.IS_ACTIVE))
                {
                    result = false;
                    RALNONO.MANAGER.Base.MessageUtil.SetMessage(param, RALNONO.LibraryMessage.Message.Enum.TuLocKhongChoPhepThaoTac);
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
                param.HasException = true;
            }
            return result;
        }

        internal bool IsUnLock(long id)
        {
            bool result = true;
            try
            {
                // The lock test is left to the DAO without loading the row in this method.
                if (!DAOWorker.RalnonoAuthorSystemDAO.IsUnLock(id))
                {
                    result = false;
                    RALNONO.MANAGER.Base.MessageUtil.SetMessage(param, RALNONO.LibraryMessage.Message.Enum.TuLocKhongChoPhepThaoTac);
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
                param.HasException = true;
            }
            return result;
        }

        internal bool IsUnLock(List<long> listId)
        {
            bool result = true;
            try
            {
                // A null or empty list returns true, and only rows the query returns are tested,
                // so ids that match nothing are ignored; pair this with VerifyIds when a missing
                // id must fail.
                if (listId != null && listId.Count > 0)
                {
                    RalnonoAuthorSystemFilterQuery filter = new RalnonoAuthorSystemFilterQuery();
                    filter.IDs = listId;
                    List<RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM> listData = new RalnonoAuthorSystemGet(param).Get(filter);
                    if (listData != null && listData.Count > 0)
                    {
                        foreach (RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM data in listData)
                        {
                            if (!(data.IS_ACTIVE == StandardConstant.IS_ACTIVE))
                            {
                                result = false;
                                // The first locked row ends the loop; the message is then set
                                // once, however many rows are locked.
                                break;
                            }
                        }

                        if (!result)
                        {
                            RALNONO.MANAGER.Base.MessageUtil.SetMessage(param, RALNONO.LibraryMessage.Message.Enum.TuLocKhongChoPhepThaoTac);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
                param.HasException = true;
            }
            return result;
        }

        /// <summary>
        /// Same loop as the id overload, run on rows already loaded, as DeleteList does with the
        /// rows VerifyIds returned.
        /// </summary>
        internal bool IsUnLock(List<RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM> listData)
        {
            bool result = true;
            try
            {
                if (listData != null && listData.Count > 0)
                {
                    foreach (RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM data in listData)
                    {
                        if (!(data.IS_ACTIVE == StandardConstant.IS_ACTIVE))
                        {
                            result = false;
                            break;
                        }
                    }

                    if (!result)
                    {
                        RALNONO.MANAGER.Base.MessageUtil.SetMessage(param, RALNONO.LibraryMessage.Message.Enum.TuLocKhongChoPhepThaoTac);
                    }
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
                param.HasException = true;
            }
            return result;
        }

        internal bool CheckConstraint(long id)
        {
            bool valid = true;
            try
            {

            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                valid = false;
                param.HasException = true;
            }
            return valid;
        }

        internal bool ExistsCode(string code, long? id)
        {
            bool valid = true;
            try
            {
                // The sense is inverted: a true result from the DAO means the code is taken, so
                // this returns false and passes code into the TonTaiMa message; id is forwarded
                // unchanged.
                if (DAOWorker.RalnonoAuthorSystemDAO.ExistsCode(code, id))
                {
                    RALNONO.MANAGER.Base.MessageUtil.SetMessage(param, RALNONO.LibraryMessage.Message.Enum.TonTaiMa, code);
                    valid = false;
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                valid = false;
                param.HasException = true;
            }
            return valid;
        }
    }
}
