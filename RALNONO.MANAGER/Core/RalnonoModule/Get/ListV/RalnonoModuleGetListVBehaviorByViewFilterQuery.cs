/*
 * Reads V_RALNONO_MODULE view rows. Run asks the stored RalnonoModuleViewFilterQuery for its query
 * object and passes it, with the shared CommonParam, to the DAO's GetView. On any exception it
 * logs, sets param.HasException and returns null.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoModule.Get.ListV
{
    class RalnonoModuleGetListVBehaviorByViewFilterQuery : BeanObjectBase, IRalnonoModuleGetListV
    {
        private RalnonoModuleViewFilterQuery filterQuery;

        internal RalnonoModuleGetListVBehaviorByViewFilterQuery(CommonParam param, RalnonoModuleViewFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<V_RALNONO_MODULE> IRalnonoModuleGetListV.Run()
        {
            try
            {
                // The filter builds its query object afresh on every Run rather than once at
                // construction.
                return DAOWorker.RalnonoModuleDAO.GetView(this.filterQuery.Query(), param);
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
