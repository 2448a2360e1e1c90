/*
 * Turns a role-author filter into a query and passes it, with the call's param, to the data layer,
 * returning the rows it gives.
 */
using System;
using System.Collections.Generic;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using RALNONO.MANAGER.Base;

namespace RALNONO.MANAGER.RalnonoRoleAuthor
{
    /// <summary>
    /// Read wrapper over the data layer. A failure is logged, sets HasException and gives null.
    /// </summary>
    internal class RalnonoRoleAuthorGet : BusinessBase
    {
        internal RalnonoRoleAuthorGet(Inventec.Core.CommonParam paramGet)
            : base(paramGet)
        {

        }

        internal List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR> Get(RalnonoRoleAuthorFilterQuery filter)
        {
            try
            {
                // A null filter throws here and is caught below like any data-layer failure.
                return DAOWorker.RalnonoRoleAuthorDAO.Get(filter.Query(), param);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Callers tell a failed read from a result by this flag.
                param.HasException = true;
                return null;
            }
        }
    }
}
