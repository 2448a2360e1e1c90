/*
 * Query filter for RALNONO_ROLE: a predicate list that starts empty, plus the order field and
 * direction from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoRoleSO : StagingObjectBase
    {
        public RalnonoRoleSO()
        {
            listRalnonoRoleExpression = new List<Expression<Func<RALNONO_ROLE, bool>>>();
        }

        public List<Expression<Func<RALNONO_ROLE, bool>>> listRalnonoRoleExpression { get; set; }
    }
}
