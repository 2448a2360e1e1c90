/*
 * Checks that RALNONO_MODULE_ROLE records exist and are active. The public Verify overloads get
 * records by id, by a list of ids through RalnonoModuleRoleFilterQuery, or directly from the
 * caller. They pass each record to the private Check. Check sets DataNotFound for a null record
 * and DataLocked for an inactive one on the shared CommonParam. Every overload logs any exception,
 * returns false and sets param.HasException.
 */
using System;
using System.Collections.Generic;
using RALNONO.LibraryConfig;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham cong cu kiem tra du lieu co bi khoa hay khong(is_active)
    /// </summary>
    class RalnonoModuleRoleCheckVerifyIsUnlock
    {
        /// <summary>
        /// Loads the role link by id through RalnonoModuleRoleBO. A missing row fails through Check
        /// with DataNotFound.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, long id)
        {
            bool result = true;
            try
            {
                RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE raw = new RALNONO.MANAGER.Core.RalnonoModuleRole.RalnonoModuleRoleBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE>(id);
                result = Check(param, raw);
            }
            catch (Exception ex)
            {
                // Exceptions never escape. They are logged, the check fails, and HasException
                // marks the failure as an exception rather than a data problem.
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
                param.HasException = true;
            }
            return result;
        }

        /// <summary>
        /// Works like the id overload but also returns the loaded record through raw. The
        /// assignment happens before Check, so a locked record is still handed back.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, long id, ref RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE raw)
        {
            bool result = true;
            try
            {
                raw = new RALNONO.MANAGER.Core.RalnonoModuleRole.RalnonoModuleRoleBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE>(id);
                result = Check(param, raw);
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
        /// Checks a caller-supplied record without a lookup. Null is reported as not found.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE data)
        {
            bool result = true;
            try
            {
                result = Check(param, data);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
                param.HasException = true;
            }
            return result;
        }

        internal static bool Verify(Inventec.Core.CommonParam param, List<long> ids)
        {
            bool result = true;
            try
            {
                // With a null or empty list nothing is queried and the result is true.
                if (ids != null && ids.Count > 0)
                {
                    RALNONO.MANAGER.Core.RalnonoModuleRole.Get.RalnonoModuleRoleFilterQuery filter = new RALNONO.MANAGER.Core.RalnonoModuleRole.Get.RalnonoModuleRoleFilterQuery();
                    filter.IDs = ids;
                    // Only rows the filter returns are checked, so an id with no row passes
                    // silently. No rows at all means true.
                    List<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE> rs = new RALNONO.MANAGER.Core.RalnonoModuleRole.RalnonoModuleRoleBO().Get<List<EFMODEL.DataModels.RALNONO_MODULE_ROLE>>(filter);
                    if (rs != null && rs.Count > 0)
                    {
                        foreach (var item in rs)
                        {
                            // Once result is false, && skips Check for the remaining items, so
                            // only the first failing record writes to param. Given three records
                            // where the second is locked, Check runs twice and the third is never
                            // examined.
                            result = result && Check(param, item);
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

        internal static bool Verify(Inventec.Core.CommonParam param, List<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE> datas)
        {
            bool result = true;
            try
            {
                if (datas != null && datas.Count > 0)
                {
                    foreach (var item in datas)
                    {
                        // Applies the same stop-at-first-failure rule. A null element reports
                        // DataNotFound.
                        result = result && Check(param, item);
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
        /// Null gives the DataNotFound bug code. An IS_ACTIVE value other than
        /// StandardConstant.IS_ACTIVE gives the DataLocked message. Either way the result is false.
        /// A valid record writes nothing to param.
        /// </summary>
        private static bool Check(Inventec.Core.CommonParam param, RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE raw)
        {
            bool result = true;
            if (raw == null)
            {
                result = false;
                RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.Common__DataNotFound);
            }
            else
            {
                if (raw.IS_ACTIVE != StandardConstant.IS_ACTIVE)
                {
                    result = false;
                    RALNONO.MANAGER.Base.MessageUtil.SetMessage(param, LibraryMessage.Message.Enum.Common__DataLocked);
                }
            }
            return result;
        }
    }
}
