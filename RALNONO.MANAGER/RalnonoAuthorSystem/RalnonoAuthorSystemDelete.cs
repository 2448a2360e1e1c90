/*
 * Deletes RALNONO_AUTHOR_SYSTEM records after checking that they exist and are unlocked. The
 * checks use RalnonoAuthorSystemCheck on the same param, so their bug codes and messages reach the
 * caller. When any check fails, both methods return false without touching the database, and any
 * exception becomes HasException with a false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using RALNONO.LibraryMessage;
using RALNONO.Filter;
using RALNONO.MANAGER.Base;

namespace RALNONO.MANAGER.RalnonoAuthorSystem
{
    internal class RalnonoAuthorSystemDelete : BusinessBase
    {
        internal RalnonoAuthorSystemDelete()
            : base()
        {

        }

        internal RalnonoAuthorSystemDelete(Inventec.Core.CommonParam paramDelete)
            : base(paramDelete)
        {

        }

        internal bool Delete(RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM data)
        {
            bool result = false;

            try
            {
                bool valid = true;
                RalnonoAuthorSystemCheck checker = new RalnonoAuthorSystemCheck(param);
                valid = valid && IsNotNull(data);
                RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM raw = null;
                // The && chain short-circuits, so data.ID is read only after the null check
                // passes.
                valid = valid && checker.VerifyId(data.ID, ref raw);
                // The lock test reads raw, the stored row, so the IS_ACTIVE value in the passed
                // object is not consulted; IsUnLock is reached only when VerifyId loaded a row.
                valid = valid && checker.IsUnLock(raw);
                if (valid)
                {
                    result = DAOWorker.RalnonoAuthorSystemDAO.Delete(data);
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

        internal bool DeleteList(List<RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM> listData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                valid = IsNotNullOrEmpty(listData);
                RalnonoAuthorSystemCheck checker = new RalnonoAuthorSystemCheck(param);
                List<RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM> listRaw = new List<RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM>();
                // listId is built only when the list passed the null-or-empty check, so Select
                // never runs on null.
                List<long> listId = valid ? listData.Select(o => o.ID).ToList() : null;
                valid = valid && checker.VerifyIds(listId, listRaw);
                // Locking is judged from the stored rows VerifyIds placed in listRaw, while the
                // delete itself is still given the caller's listData.
                valid = valid && checker.IsUnLock(listRaw);
                if (valid)
                {
                    result = DAOWorker.RalnonoAuthorSystemDAO.DeleteList(listData);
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
