/*
 * Checks that RALNONO_MODULE records exist and are active before callers act on them. Each public
 * Verify overload gets one or more records and passes each to the private Check. A record comes by
 * id through RalnonoModuleBO, through a filter on a list of ids, or straight from the caller.
 * Check writes a bug code or message into the shared CommonParam and returns false on failure. Any
 * exception is logged, makes the result false and sets param.HasException, so callers get a
 * boolean and read the reason from param.
 */
using System;
using System.Collections.Generic;
using RALNONO.LibraryConfig;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham cong cu kiem tra du lieu co bi khoa hay khong(is_active)
    /// </summary>
    class RalnonoModuleCheckVerifyIsUnlock
    {
        /// <summary>
        /// Loads the module by id and applies Check. A missing row gives false with the
        /// DataNotFound bug code, not an exception.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, long id)
        {
            bool result = true;
            try
            {
                RALNONO.EFMODEL.DataModels.RALNONO_MODULE raw = new RALNONO.MANAGER.Core.RalnonoModule.RalnonoModuleBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_MODULE>(id);
                result = Check(param, raw);
            }
            catch (Exception ex)
            {
                // Failures from loading or checking are not rethrown. The error is logged and
                // false is returned. HasException tells the caller that the false came from an
                // exception, not from a locked or missing row.
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
                param.HasException = true;
            }
            return result;
        }

        /// <summary>
        /// Works like the id overload but also hands the loaded record back through raw, so the
        /// caller can reuse it without a second lookup. raw is assigned even when Check fails, and
        /// is null when no row matches.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, long id, ref RALNONO.EFMODEL.DataModels.RALNONO_MODULE raw)
        {
            bool result = true;
            try
            {
                raw = new RALNONO.MANAGER.Core.RalnonoModule.RalnonoModuleBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_MODULE>(id);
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
        /// Checks a record the caller already holds, with no lookup. A null data is reported as
        /// DataNotFound.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, RALNONO.EFMODEL.DataModels.RALNONO_MODULE data)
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
                // A null or empty id list skips the lookup and returns true.
                if (ids != null && ids.Count > 0)
                {
                    RALNONO.MANAGER.Core.RalnonoModule.Get.RalnonoModuleFilterQuery filter = new RALNONO.MANAGER.Core.RalnonoModule.Get.RalnonoModuleFilterQuery();
                    filter.IDs = ids;
                    // Only rows returned by the filter are checked, so an id with no matching row
                    // adds no message. If no rows come back at all, the result stays true.
                    List<RALNONO.EFMODEL.DataModels.RALNONO_MODULE> rs = new RALNONO.MANAGER.Core.RalnonoModule.RalnonoModuleBO().Get<List<EFMODEL.DataModels.RALNONO_MODULE>>(filter);
                    if (rs != null && rs.Count > 0)
                    {
                        foreach (var item in rs)
                        {
                            // The && short-circuits: once one item fails, Check is not called for
                            // later items, so param carries only the first failure. For records A
                            // (active), B (locked) and C (locked), Check runs on A and B, and the
                            // DataLocked message comes from B alone.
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

        internal static bool Verify(Inventec.Core.CommonParam param, List<RALNONO.EFMODEL.DataModels.RALNONO_MODULE> datas)
        {
            bool result = true;
            try
            {
                if (datas != null && datas.Count > 0)
                {
                    foreach (var item in datas)
                    {
                        // Stops at the first failure in the same way as the id list. A null
                        // element is reported as DataNotFound by Check.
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
        /// Null means not found and sets a bug code. A record whose IS_ACTIVE differs from
        /// StandardConstant.IS_ACTIVE is locked and sets a message. Both return false. An active
        /// record returns true and leaves param untouched.
        /// </summary>
        private static bool Check(Inventec.Core.CommonParam param, RALNONO.EFMODEL.DataModels.RALNONO_MODULE raw)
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
