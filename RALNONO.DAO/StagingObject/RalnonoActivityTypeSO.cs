/*
 * Holds query predicates on RALNONO_ACTIVITY_TYPE in a list created empty at construction, so
 * conditions can be added at once; the sort comes from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoActivityTypeSO : StagingObjectBase
    {
        public RalnonoActivityTypeSO()
        {
            listRalnonoActivityTypeExpression = new List<Expression<Func<RALNONO_ACTIVITY_TYPE, bool>>>();
        }

        public List<Expression<Func<RALNONO_ACTIVITY_TYPE, bool>>> listRalnonoActivityTypeExpression { get; set; }
    }
}
