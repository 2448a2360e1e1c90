/*
 * Reads authentication requests by turning the filter query into its query with Query() and
 * passing it, with this object's param, to the authentication-request DAO.
 */
using System;
using System.Collections.Generic;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using RALNONO.MANAGER.Base;

namespace RALNONO.MANAGER.RalnonoAuthenRequest
{
    /// <summary>
    /// Read wrapper over the data layer. A failure is logged, sets HasException and gives null.
    /// </summary>
    internal class RalnonoAuthenRequestGet : BusinessBase
    {
        internal RalnonoAuthenRequestGet(Inventec.Core.CommonParam paramGet)
            : base(paramGet)
        {

        }

        internal List<RALNONO.EFMODEL.DataModels.RALNONO_AUTHEN_REQUEST> Get(RalnonoAuthenRequestFilterQuery filter)
        {
            try
            {
                return DAOWorker.RalnonoAuthenRequestDAO.Get(filter.Query(), param);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // HasException on the shared param is how the caller tells a failed read apart
                // from one that merely found nothing.
                param.HasException = true;
                return null;
            }
        }
    }
}
