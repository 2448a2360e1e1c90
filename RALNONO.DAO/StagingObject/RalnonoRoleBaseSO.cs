/*
 * Query filter with predicate lists on RALNONO_ROLE_BASE and on V_RALNONO_ROLE_BASE. Both are
 * empty after construction, so callers can add to either, and the sort comes from
 * StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoRoleBaseSO : StagingObjectBase
    {
        public RalnonoRoleBaseSO()
        {
            listRalnonoRoleBaseExpression = new List<Expression<Func<RALNONO_ROLE_BASE, bool>>>();
            listVRalnonoRoleBaseExpression = new List<Expression<Func<V_RALNONO_ROLE_BASE, bool>>>();
        }

        public List<Expression<Func<RALNONO_ROLE_BASE, bool>>> listRalnonoRoleBaseExpression { get; set; }
        public List<Expression<Func<V_RALNONO_ROLE_BASE, bool>>> listVRalnonoRoleBaseExpression { get; set; }
    }
}
