/*
 * Reads users through a worker looked up with Worker.Get on each property read, and catches
 * whatever the worker throws, so callers get an empty list or null instead of an exception.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoUser
{
    /// <summary>
    /// Facade over the user workers.
    /// Lookups log any exception and answer null or an empty list; a failed list also sets
    /// param.HasException.
    /// </summary>
    public class RalnonoUserDAO : EntityBase
    {
        private RalnonoUserGet GetWorker { get { return (RalnonoUserGet)Worker.Get<RalnonoUserGet>(); } }

        public List<RALNONO_USER> Get(RalnonoUserSO search, CommonParam param)
        {
            // Built empty in advance, so when the worker throws, this empty list is returned
            // instead of null.
            List<RALNONO_USER> result = new List<RALNONO_USER>();

            try
            {
                result = this.GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Lets the caller tell a failed read apart from a filter that matched no users.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }

            return result;
        }

        /// <summary>
        /// Takes no CommonParam, so a thrown error and an unknown code both come back as null.
        /// </summary>
        public RALNONO_USER GetByCode(string code, RalnonoUserSO search)
        {
            RALNONO_USER result = null;

            try
            {
                result = this.GetWorker.GetByCode(code, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }

            return result;
        }
    }
}
