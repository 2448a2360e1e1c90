/*
 * Fetches the activity-log rows that match a stored filter query by passing the built query and
 * param to the DAO Get. Any exception is logged, flags param.HasException and yields null.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Get.ListEv
{
    class RalnonoActivityLogGetListEvBehaviorByFilterQuery : BeanObjectBase, IRalnonoActivityLogGetListEv
    {
        private RalnonoActivityLogFilterQuery filterQuery;

        internal RalnonoActivityLogGetListEvBehaviorByFilterQuery(CommonParam param, RalnonoActivityLogFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<RALNONO_ACTIVITY_LOG> IRalnonoActivityLogGetListEv.Run()
        {
            try
            {
                // Query() runs inside the try, so a null filter fails here and is handled by the
                // same catch.
                return DAOWorker.RalnonoActivityLogDAO.Get(this.filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
            }
            return null;
        }
    }
}
