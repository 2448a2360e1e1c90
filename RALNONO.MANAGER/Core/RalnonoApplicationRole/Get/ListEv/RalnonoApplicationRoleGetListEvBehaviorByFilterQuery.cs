/*
 * Lists the application roles that match a filter query by sending the query built by Query(),
 * together with param, to the DAO Get. It returns null with param.HasException set when any step
 * throws.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoApplicationRole.Get.ListEv
{
    class RalnonoApplicationRoleGetListEvBehaviorByFilterQuery : BeanObjectBase, IRalnonoApplicationRoleGetListEv
    {
        private RalnonoApplicationRoleFilterQuery filterQuery;

        internal RalnonoApplicationRoleGetListEvBehaviorByFilterQuery(CommonParam param, RalnonoApplicationRoleFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<RALNONO_APPLICATION_ROLE> IRalnonoApplicationRoleGetListEv.Run()
        {
            try
            {
                // The query is built at Run time inside the try, so a null filter is caught here
                // rather than when the behaviour is created.
                return DAOWorker.RalnonoApplicationRoleDAO.Get(this.filterQuery.Query(), param);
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
