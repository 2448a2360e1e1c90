/*
 * Reads RALNONO_MODULE rows through the DAO's Get, using the shared CommonParam and the query
 * object that the stored RalnonoModuleFilterQuery builds at each Run. Errors are logged, recorded
 * on param.HasException and not rethrown.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoModule.Get.ListEv
{
    class RalnonoModuleGetListEvBehaviorByFilterQuery : BeanObjectBase, IRalnonoModuleGetListEv
    {
        private RalnonoModuleFilterQuery filterQuery;

        internal RalnonoModuleGetListEvBehaviorByFilterQuery(CommonParam param, RalnonoModuleFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<RALNONO_MODULE> IRalnonoModuleGetListEv.Run()
        {
            try
            {
                // This reads the table rows via Get, unlike the view reader, which calls GetView.
                return DAOWorker.RalnonoModuleDAO.Get(this.filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                // Null, with HasException set, marks the failure apart from an empty list.
                return null;
            }
        }
    }
}
