/*
 * Query filter with one predicate list on RALNONO_CONTROL_ROLE and another on
 * V_RALNONO_CONTROL_ROLE. Both are empty after construction, so callers can add conditions to
 * either, and the sort comes from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoControlRoleSO : StagingObjectBase
    {
        public RalnonoControlRoleSO()
        {
            listRalnonoControlRoleExpression = new List<Expression<Func<RALNONO_CONTROL_ROLE, bool>>>();
            listVRalnonoControlRoleExpression = new List<Expression<Func<V_RALNONO_CONTROL_ROLE, bool>>>();
        }

        public List<Expression<Func<RALNONO_CONTROL_ROLE, bool>>> listRalnonoControlRoleExpression { get; set; }
        public List<Expression<Func<V_RALNONO_CONTROL_ROLE, bool>>> listVRalnonoControlRoleExpression { get; set; }
    }
}
