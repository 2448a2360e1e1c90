/*
 * Changes the lock state of a RALNONO_AUTHOR_SYSTEM record by rewriting its IS_ACTIVE flag and
 * saving the row through the DAO's Update. Lock sets the flag to StandardConstant.IS_INACTIVE and
 * Unlock sets it to IS_ACTIVE, each after IsGreaterThanZero(id) and a fetch. ChangeLock instead
 * fetches through RalnonoAuthorSystemCheck.VerifyId and flips the current value. The updated row
 * is handed back through resultData only when Update succeeds, and any exception becomes
 * HasException with a false result.
 */
using System;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using RALNONO.MANAGER.Base;
using RALNONO.LibraryConfig;

namespace RALNONO.MANAGER.RalnonoAuthorSystem
{
    internal class RalnonoAuthorSystemLock : BusinessBase
    {
        internal RalnonoAuthorSystemLock()
            : base()
        {

        }

        internal RalnonoAuthorSystemLock(Inventec.Core.CommonParam paramLock)
            : base(paramLock)
        {

        }

        internal bool Lock(long id, ref RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM resultData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                valid = valid && IsGreaterThanZero(id);
                // When IsGreaterThanZero fails, no fetch or update runs and result stays false.
                if (valid)
                {
                    RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM raw = new RalnonoAuthorSystemGet(param).GetById(id);
                    if (raw != null)
                    {
                        // The current state is not checked, so locking a row that is already
                        // locked still issues an Update.
                        raw.IS_ACTIVE = StandardConstant.IS_INACTIVE;
                        result = DAOWorker.RalnonoAuthorSystemDAO.Update(raw);
                        // A failed Update sets resultData to null, overwriting whatever the caller
                        // passed in.
                        resultData = result ? raw : null;
                    }
                    else
                    {
                        // A missing id sets NOT_FOUND and leaves resultData as the caller passed
                        // it.
                        RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, RALNONO.LibraryBug.Bug.Enum.NOT_FOUND);
                    }
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                result = false;
            }
            return result;
        }

        internal bool Unlock(long id, ref RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM resultData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                valid = valid && IsGreaterThanZero(id);
                if (valid)
                {
                    RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM raw = new RalnonoAuthorSystemGet(param).GetById(id);
                    if (raw != null)
                    {
                        raw.IS_ACTIVE = StandardConstant.IS_ACTIVE;
                        result = DAOWorker.RalnonoAuthorSystemDAO.Update(raw);
                        resultData = result ? raw : null;
                    }
                    else
                    {
                        RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, RALNONO.LibraryBug.Bug.Enum.NOT_FOUND);
                    }
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                result = false;
            }
            return result;
        }

        internal bool ChangeLock(long id, ref RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM resultData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM raw = null;
                valid = valid && new RalnonoAuthorSystemCheck(param).VerifyId(id, ref raw);
                if (valid && raw != null)
                {
                    // The toggle is two-way only: IS_ACTIVE becomes IS_INACTIVE, and any other
                    // stored value becomes IS_ACTIVE.
                    if (raw.IS_ACTIVE == StandardConstant.IS_ACTIVE)
                    {
                        raw.IS_ACTIVE = StandardConstant.IS_INACTIVE;
                    }
                    else
                    {
                        raw.IS_ACTIVE = StandardConstant.IS_ACTIVE;
                    }
                    result = DAOWorker.RalnonoAuthorSystemDAO.Update(raw);
                    // Unlike Lock and Unlock, a failed Update here leaves resultData as the caller
                    // passed it rather than setting it to null.
                    if (result) resultData = raw;
                }
                else if (valid)
                {
                    // A failed VerifyId has already set its own bug code or HasException on param.
                    RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, RALNONO.LibraryBug.Bug.Enum.NOT_FOUND);
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                result = false;
            }
            return result;
        }
    }
}
