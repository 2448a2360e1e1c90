/*
 * Fetches user records by turning a filter into a query and passing it, with the shared
 * CommonParam, to the data-access worker; errors are logged and flagged on that param rather than
 * thrown.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Core.RalnonoUser.Get;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;




namespace RALNONO.MANAGER.Core.RalnonoUser.Get.ListEv
{
    partial class RalnonoUserGetListEvBehaviorByFilterQuery : BeanObjectBase, IRalnonoUserGetListEv
    {
        internal RalnonoUserGetListEvBehaviorByFilterQuery(CommonParam param, RalnonoUserFilterQuery filter)
            : base(param)
		{
            // Kept for Run, which builds the query from it only when called.
            this.filterQuery = filter;
        }

        List<RALNONO_USER> IRalnonoUserGetListEv.Run()
        {
            try
            {
                return RALNONO.MANAGER.Base.DAOWorker.RalnonoUserDAO.Get(filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // The caller receives null and must check HasException to tell a failure from a
                // normal result.
                param.HasException = true;
                return null;
            }
        }
    }
}
