/*
 * Query filter with two predicate lists, one on the RALNONO_APPLICATION_ROLE type and one on
 * V_RALNONO_APPLICATION_ROLE. The constructor creates both empty, so either can be added to
 * straight away, and the sort comes from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoApplicationRoleSO : StagingObjectBase
    {
        public RalnonoApplicationRoleSO()
        {
            listRalnonoApplicationRoleExpression = new List<Expression<Func<RALNONO_APPLICATION_ROLE, bool>>>();
            listVRalnonoApplicationRoleExpression = new List<Expression<Func<V_RALNONO_APPLICATION_ROLE, bool>>>();
        }

        public List<Expression<Func<RALNONO_APPLICATION_ROLE, bool>>> listRalnonoApplicationRoleExpression { get; set; }
        public List<Expression<Func<V_RALNONO_APPLICATION_ROLE, bool>>> listVRalnonoApplicationRoleExpression { get; set; }
    }
}
