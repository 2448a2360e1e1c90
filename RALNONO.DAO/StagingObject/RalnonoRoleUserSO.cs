/*
 * Query filter with predicate lists on RALNONO_ROLE_USER and on V_RALNONO_ROLE_USER. Both are
 * empty after construction, so callers can add to either, and the sort comes from
 * StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoRoleUserSO : StagingObjectBase
    {
        public RalnonoRoleUserSO()
        {
            listRalnonoRoleUserExpression = new List<Expression<Func<RALNONO_ROLE_USER, bool>>>();
            listVRalnonoRoleUserExpression = new List<Expression<Func<V_RALNONO_ROLE_USER, bool>>>();
        }

        public List<Expression<Func<RALNONO_ROLE_USER, bool>>> listRalnonoRoleUserExpression { get; set; }
        public List<Expression<Func<V_RALNONO_ROLE_USER, bool>>> listVRalnonoRoleUserExpression { get; set; }
    }
}
