/*
 * Fetches RALNONO_CONTROL rows by handing the filter's built query and the shared CommonParam to
 * the DAO. Any exception is logged, flagged on that param and returned as null rather than
 * rethrown.
 */
using RALNONO.MANAGER.Base;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoControl.Get.ListEv
{
    partial class RalnonoControlGetListEvBehaviorByFilterQuery : BeanObjectBase, IRalnonoControlGetListEv
    {
        internal RalnonoControlGetListEvBehaviorByFilterQuery(CommonParam param, RalnonoControlFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<EFMODEL.DataModels.RALNONO_CONTROL> IRalnonoControlGetListEv.Run()
        {
            try
            {
                return DAOWorker.RalnonoControlDAO.Get(filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                this.param.HasException = true;
                // A null result means failure, and HasException on the param says so.
                return null;
            }
        }
    }
}
