using System;
using System.Collections.Generic;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using RALNONO.MANAGER.Base;

namespace RALNONO.MANAGER.RalnonoToken
{
    /// <summary>
    /// Read wrapper over the data layer. A failure is logged, sets HasException and gives null.
    /// </summary>
    internal class RalnonoTokenGet : BusinessBase
    {
        internal RalnonoTokenGet(Inventec.Core.CommonParam paramGet)
            : base(paramGet)
        {

        }

        internal List<RALNONO.EFMODEL.DataModels.RALNONO_TOKEN> Get(RalnonoTokenFilterQuery filter)
        {
            try
            {
                return DAOWorker.RalnonoTokenDAO.Get(filter.Query(), param);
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
