/*
 * Fetches roles that match a filter. When a positive application id is given, it first reads that
 * application's role links and narrows the role query to their role ids, then runs the role query.
 * Failures are logged, flagged on the shared CommonParam and returned as null.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.MANAGER.Core.RalnonoRole.Get.ListEv
{
    partial class RalnonoRoleGetListEvBehaviorByFilterQuery : BeanObjectBase, RALNONO.MANAGER.Core.RalnonoRole.Get.ListEv.IRalnonoRoleGetListEv
    {
        internal RalnonoRoleGetListEvBehaviorByFilterQuery(CommonParam param, RALNONO.MANAGER.Core.RalnonoRole.Get.RalnonoRoleFilterQuery filter)
            : base(param)
        {
            // Run later writes IDs or ID into this same filter object, so the caller's filter is
            // changed.
            this.filterQuery = filter;
        }

        List<RALNONO_ROLE> IRalnonoRoleGetListEv.Run()
        {
            List<RALNONO_ROLE> result = null;
            try
            {
                // A null, zero or negative application id skips the narrowing and queries with the
                // filter as given.
                if (filterQuery.APPLICATION_ID != null && filterQuery.APPLICATION_ID > 0)
                {
                    var applicationRoleFilter = new RALNONO.MANAGER.Core.RalnonoApplicationRole.Get.RalnonoApplicationRoleViewFilterQuery();
                    applicationRoleFilter.APPLICATION_ID = filterQuery.APPLICATION_ID;
                    var applicationRoles = DAOWorker.RalnonoApplicationRoleDAO.GetView(applicationRoleFilter.Query(),param);
                    if (applicationRoles != null)
                    {
                        // Links with ROLE_ID 3, 3 and 5 give IDs [3, 5].
                        filterQuery.IDs = applicationRoles.Select(o => o.ROLE_ID).Distinct().ToList();
                    }
                    else
                    {
                        // A null result from the application-role lookup sets ID to NEGATIVE_ID,
                        // which no existing role is expected to match, so the final query yields no
                        // roles instead of every role.
                        filterQuery.ID = RALNONO.Filter.FilterBase.NEGATIVE_ID;
                    }
                }

                // Query() must be built after the ID or IDs assignment above so the narrowing
                // takes effect.
                result = DAOWorker.RalnonoRoleDAO.Get(filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Callers tell a failure apart from a plain null result through this flag.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
