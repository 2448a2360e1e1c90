/*
 * Query filter with one predicate list on RALNONO_MODULE_ROLE and one on V_RALNONO_MODULE_ROLE.
 * Both are empty after construction and can be added to at once, and the sort comes from
 * StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoModuleRoleSO : StagingObjectBase
    {
        public RalnonoModuleRoleSO()
        {
            listRalnonoModuleRoleExpression = new List<Expression<Func<RALNONO_MODULE_ROLE, bool>>>();
            listVRalnonoModuleRoleExpression = new List<Expression<Func<V_RALNONO_MODULE_ROLE, bool>>>();
        }

        public List<Expression<Func<RALNONO_MODULE_ROLE, bool>>> listRalnonoModuleRoleExpression { get; set; }
        public List<Expression<Func<V_RALNONO_MODULE_ROLE, bool>>> listVRalnonoModuleRoleExpression { get; set; }
    }
}
