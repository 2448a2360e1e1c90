/*
 * Fetches module group rows by building a query from the stored filter and passing it to the data
 * access layer, reporting failures through the shared CommonParam.
 */
using Inventec.Core;
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoModuleGroup.Get.ListEv
{
    partial class RalnonoModuleGroupGetListEvBehaviorByFilterQuery : BeanObjectBase, IRalnonoModuleGroupGetListEv
    {
		internal RalnonoModuleGroupGetListEvBehaviorByFilterQuery(CommonParam param, RalnonoModuleGroupFilterQuery filter)
			: base(param)
		{
			this.filterQuery = filter;
		}
		
        List<RALNONO_MODULE_GROUP> IRalnonoModuleGroupGetListEv.Run()
        {
			try
			{
				return DAOWorker.RalnonoModuleGroupDAO.Get(this.filterQuery.Query(), param);
			}
			catch(Exception ex)
			{
				LogSystem.Error(ex);
				// Errors are flagged here and Run returns null instead of throwing, so callers
				// must check for null.
				param.HasException = true;
			}
			return null;
        }
    }
}
