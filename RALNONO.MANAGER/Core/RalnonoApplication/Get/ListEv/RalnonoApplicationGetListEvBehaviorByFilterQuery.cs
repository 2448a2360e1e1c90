/*
 * Lists the applications that match a filter query by giving the built query and param to the DAO
 * Get. An exception is logged and flags param.HasException.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoApplication.Get.ListEv
{
    class RalnonoApplicationGetListEvBehaviorByFilterQuery : BeanObjectBase, IRalnonoApplicationGetListEv
    {
        private RalnonoApplicationFilterQuery filterQuery;

        internal RalnonoApplicationGetListEvBehaviorByFilterQuery(CommonParam param, RalnonoApplicationFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<RALNONO_APPLICATION> IRalnonoApplicationGetListEv.Run()
        {
            try
            {
                // Query() is called inside the try, so a null filter or a throwing query builder
                // is caught like a DAO failure.
                return DAOWorker.RalnonoApplicationDAO.Get(this.filterQuery.Query(), param);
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
