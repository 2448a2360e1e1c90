/*
 * Filter for RALNONO_ACTIVITY_LOG queries: callers add predicate expressions to a list that the
 * constructor creates empty, and the sort comes from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoActivityLogSO : StagingObjectBase
    {
        public RalnonoActivityLogSO()
        {
            listRalnonoActivityLogExpression = new List<Expression<Func<RALNONO_ACTIVITY_LOG, bool>>>();
        }

        public List<Expression<Func<RALNONO_ACTIVITY_LOG, bool>>> listRalnonoActivityLogExpression { get; set; }
    }
}
