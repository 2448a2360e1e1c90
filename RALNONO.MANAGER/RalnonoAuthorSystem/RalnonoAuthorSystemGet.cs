/*
 * Reads RALNONO_AUTHOR_SYSTEM rows through DAOWorker by filter, by id or by code. Each
 * one-argument lookup passes a new default RalnonoAuthorSystemFilterQuery to its two-argument
 * overload, which hands filter.Query() to the data layer. Every call on an instance records
 * failures on the same CommonParam, and this code only ever sets HasException to true, never back
 * to false.
 */
using System;
using System.Collections.Generic;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using RALNONO.MANAGER.Base;

namespace RALNONO.MANAGER.RalnonoAuthorSystem
{
    /// <summary>
    /// Read wrappers over the data layer. Every method catches exceptions, logs them, sets
    /// HasException and returns null. A null result therefore means either no match or a failure,
    /// and param.HasException tells them apart.
    /// </summary>
    internal class RalnonoAuthorSystemGet : BusinessBase
    {
        internal RalnonoAuthorSystemGet()
            : base()
        {

        }

        /// <summary>
        /// Pass the caller's CommonParam here so the caller can read HasException and other state
        /// after the call.
        /// </summary>
        internal RalnonoAuthorSystemGet(Inventec.Core.CommonParam paramGet)
            : base(paramGet)
        {

        }

        /// <summary>
        /// A null filter makes filter.Query() throw, which ends in the catch with a null result.
        /// </summary>
        internal List<RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM> Get(RalnonoAuthorSystemFilterQuery filter)
        {
            try
            {
                // Only this read passes param to the data layer along with the query.
                return DAOWorker.RalnonoAuthorSystemDAO.Get(filter.Query(), param);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }

        internal RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM GetById(long id)
        {
            try
            {
                // The overload has its own catch, so a failure inside it already returns null
                // there and is logged once.
                return GetById(id, new RalnonoAuthorSystemFilterQuery());
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }

        internal RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM GetById(long id, RalnonoAuthorSystemFilterQuery filter)
        {
            try
            {
                // A null filter throws on Query() and returns null, just as an unknown id would,
                // so check param.HasException to tell the two apart.
                return DAOWorker.RalnonoAuthorSystemDAO.GetById(id, filter.Query());
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }

        internal RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM GetByCode(string code)
        {
            try
            {
                return GetByCode(code, new RalnonoAuthorSystemFilterQuery());
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }

        internal RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM GetByCode(string code, RalnonoAuthorSystemFilterQuery filter)
        {
            try
            {
                // A code with no match and a failed lookup both come back as null here.
                return DAOWorker.RalnonoAuthorSystemDAO.GetByCode(code, filter.Query());
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }
    }
}
