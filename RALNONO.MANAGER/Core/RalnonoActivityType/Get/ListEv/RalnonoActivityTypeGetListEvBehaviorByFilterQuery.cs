/*
 * Fetches RALNONO_ACTIVITY_TYPE rows through the DAO, using conditions built by the filter query
 * given at construction. Any exception is logged and flagged on the shared CommonParam, and the
 * method then returns null.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoActivityType.Get.ListEv
{
    class RalnonoActivityTypeGetListEvBehaviorByFilterQuery : BeanObjectBase, IRalnonoActivityTypeGetListEv
    {
        private RalnonoActivityTypeFilterQuery filterQuery;

        internal RalnonoActivityTypeGetListEvBehaviorByFilterQuery(CommonParam param, RalnonoActivityTypeFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<RALNONO_ACTIVITY_TYPE> IRalnonoActivityTypeGetListEv.Run()
        {
            try
            {
                return DAOWorker.RalnonoActivityTypeDAO.Get(this.filterQuery.Query(),param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Callers see a failure as a null list, with HasException set on the param they
                // passed in.
                base.param.HasException = true;
            }
            return null;
        }
    }
}
