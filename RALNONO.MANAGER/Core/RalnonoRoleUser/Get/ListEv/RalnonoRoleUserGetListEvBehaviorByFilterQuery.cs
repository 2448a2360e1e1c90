/*
 * Runs a role-user filter query through the DAO, handing it the staging object built by Query
 * together with the shared param.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoRoleUser.Get.ListEv
{
    class RalnonoRoleUserGetListEvBehaviorByFilterQuery : BeanObjectBase, IRalnonoRoleUserGetListEv
    {
        /// <summary>
        /// The caller's query, which is turned into a staging object only when Run is called.
        /// </summary>
        private RalnonoRoleUserFilterQuery filterQuery;

        internal RalnonoRoleUserGetListEvBehaviorByFilterQuery(CommonParam param, RalnonoRoleUserFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<RALNONO_ROLE_USER> IRalnonoRoleUserGetListEv.Run()
        {
            try
            {
                return DAOWorker.RalnonoRoleUserDAO.Get(this.filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                // The exception itself is only logged; param carries nothing about it beyond the
                // HasException flag.
                LogSystem.Error(ex);
                param.HasException = true;
                // Null, with HasException set, marks the failure apart from an empty list.
                return null;
            }
        }
    }
}
