/*
 * Query filter for RALNONO_ROLE_AUTHOR rows: a predicate list created empty by the constructor,
 * plus the sort settings from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoRoleAuthorSO : StagingObjectBase
    {
        public RalnonoRoleAuthorSO()
        {
            listRalnonoRoleAuthorExpression = new List<Expression<Func<RALNONO_ROLE_AUTHOR, bool>>>();
        }

        public List<Expression<Func<RALNONO_ROLE_AUTHOR, bool>>> listRalnonoRoleAuthorExpression { get; set; }
    }
}
