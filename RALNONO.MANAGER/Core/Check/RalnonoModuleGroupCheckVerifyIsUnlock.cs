/*
 * Checks that RALNONO_MODULE_GROUP records exist and are not locked. Each public Verify overload
 * gets records by one id, by a list of ids through RalnonoModuleGroupFilterQuery, or from the
 * caller. It then runs each through the private Check. Check reports a missing record as a
 * DataNotFound bug code and a locked one as a DataLocked message, both on the shared CommonParam.
 * Exceptions are logged, return false and set param.HasException.
 */
using System;
using System.Collections.Generic;
using RALNONO.LibraryConfig;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham cong cu kiem tra du lieu co bi khoa hay khong(is_active)
    /// </summary>
    class RalnonoModuleGroupCheckVerifyIsUnlock
    {
        /// <summary>
        /// Loads the group by id through RalnonoModuleGroupBO. A missing row gives false through
        /// Check, not through an exception.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, long id)
        {
            bool result = true;
            try
            {
                RALNONO.EFMODEL.DataModels.RALNONO_MODULE_GROUP raw = new RALNONO.MANAGER.Core.RalnonoModuleGroup.RalnonoModuleGroupBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_GROUP>(id);
                result = Check(param, raw);
            }
            catch (Exception ex)
            {
                // The exception is swallowed. HasException lets the caller tell a failed lookup
                // from an ordinary not-found or locked result.
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
                param.HasException = true;
            }
            return result;
        }

        /// <summary>
        /// Works like the id overload and also returns the loaded group through raw. raw is set
        /// before Check runs, so the caller gets the record even when it is locked.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, long id, ref RALNONO.EFMODEL.DataModels.RALNONO_MODULE_GROUP raw)
        {
            bool result = true;
            try
            {
                raw = new RALNONO.MANAGER.Core.RalnonoModuleGroup.RalnonoModuleGroupBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_GROUP>(id);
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
        /// Skips the lookup and checks the given record. A null argument counts as not found.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, RALNONO.EFMODEL.DataModels.RALNONO_MODULE_GROUP data)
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
                // A null or empty list returns true without querying.
                if (ids != null && ids.Count > 0)
                {
                    RALNONO.MANAGER.Core.RalnonoModuleGroup.Get.RalnonoModuleGroupFilterQuery filter = new RALNONO.MANAGER.Core.RalnonoModuleGroup.Get.RalnonoModuleGroupFilterQuery();
                    filter.IDs = ids;
                    // Ids that match no row are not reported, because only returned rows reach
                    // Check. An empty result leaves the method returning true.
                    List<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_GROUP> rs = new RALNONO.MANAGER.Core.RalnonoModuleGroup.RalnonoModuleGroupBO().Get<List<EFMODEL.DataModels.RALNONO_MODULE_GROUP>>(filter);
                    if (rs != null && rs.Count > 0)
                    {
                        foreach (var item in rs)
                        {
                            // Short-circuit evaluation stops calling Check after the first
                            // failure. With groups G1 locked and G2 missing, only G1 is checked
                            // and param holds just the DataLocked message.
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

        internal static bool Verify(Inventec.Core.CommonParam param, List<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_GROUP> datas)
        {
            bool result = true;
            try
            {
                if (datas != null && datas.Count > 0)
                {
                    foreach (var item in datas)
                    {
                        // Uses the same first-failure rule as the id list. Null entries are
                        // reported as DataNotFound.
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
        /// Returns true only for a non-null record whose IS_ACTIVE equals
        /// StandardConstant.IS_ACTIVE. Otherwise it records exactly one reason on param.
        /// </summary>
        private static bool Check(Inventec.Core.CommonParam param, RALNONO.EFMODEL.DataModels.RALNONO_MODULE_GROUP raw)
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
