/*
 * Checks that RALNONO_ROLE_BASE records exist and are active. The public Verify overloads get
 * records by id, by a list of ids through RalnonoRoleListBaseFilterQuery, or from the caller. They
 * send each record to the private Check. Check reports a null record as DataNotFound and an
 * inactive one as DataLocked on the shared CommonParam. Exceptions are logged, return false and
 * set param.HasException.
 */
using System;
using System.Collections.Generic;
using RALNONO.LibraryConfig;

namespace RALNONO.MANAGER.Core.Check
{
    /// <summary>
    /// Ham cong cu kiem tra du lieu co bi khoa hay khong(is_active)
    /// </summary>
    class RalnonoRoleBaseCheckVerifyIsUnlock
    {
        /// <summary>
        /// Loads the record by id through RalnonoRoleBaseBO. If no row is found, Check returns
        /// false with DataNotFound.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, long id)
        {
            bool result = true;
            try
            {
                RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE raw = new RALNONO.MANAGER.Core.RalnonoRoleBase.RalnonoRoleBaseBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE>(id);
                result = Check(param, raw);
            }
            catch (Exception ex)
            {
                // Any exception is absorbed here. The caller sees false, and HasException
                // distinguishes this from a not-found or locked outcome.
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
                param.HasException = true;
            }
            return result;
        }

        /// <summary>
        /// Also passes the loaded record back through raw. raw is set before Check, so a locked
        /// record is returned to the caller as well.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, long id, ref RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE raw)
        {
            bool result = true;
            try
            {
                raw = new RALNONO.MANAGER.Core.RalnonoRoleBase.RalnonoRoleBaseBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE>(id);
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
        /// Checks a record already in hand, with no lookup. Null counts as not found.
        /// </summary>
        internal static bool Verify(Inventec.Core.CommonParam param, RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE data)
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
                // A null or empty list returns true and runs no query.
                if (ids != null && ids.Count > 0)
                {
                    RALNONO.MANAGER.Core.RalnonoRole.RoleBase.Get.RalnonoRoleListBaseFilterQuery filter = new RALNONO.MANAGER.Core.RalnonoRole.RoleBase.Get.RalnonoRoleListBaseFilterQuery();
                    filter.IDs = ids;
                    // The filter type comes from the RalnonoRole.RoleBase.Get namespace but is
                    // read through RalnonoRoleBaseBO. Ids without a row are not reported, and an
                    // empty result returns true.
                    List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE> rs = new RALNONO.MANAGER.Core.RalnonoRoleBase.RalnonoRoleBaseBO().Get<List<EFMODEL.DataModels.RALNONO_ROLE_BASE>>(filter);
                    if (rs != null && rs.Count > 0)
                    {
                        foreach (var item in rs)
                        {
                            // After the first failure, && stops calling Check, so param reflects
                            // only that record. With records R1 active and R2 and R3 inactive,
                            // Check runs for R1 and R2 only.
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

        internal static bool Verify(Inventec.Core.CommonParam param, List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE> datas)
        {
            bool result = true;
            try
            {
                if (datas != null && datas.Count > 0)
                {
                    foreach (var item in datas)
                    {
                        // Uses the same rule that stops at the first failing record. A null entry
                        // reports DataNotFound.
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
        /// Returns true only when raw is non-null and its IS_ACTIVE equals
        /// StandardConstant.IS_ACTIVE. Each failure writes a single reason to param.
        /// </summary>
        private static bool Check(Inventec.Core.CommonParam param, RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE raw)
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
