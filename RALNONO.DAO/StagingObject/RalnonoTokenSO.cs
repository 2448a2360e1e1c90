/*
 * Query filter for RALNONO_TOKEN: a predicate list that starts empty, plus the order field and
 * direction from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoTokenSO : StagingObjectBase
    {
        public RalnonoTokenSO()
        {
            listRalnonoTokenExpression = new List<Expression<Func<RALNONO_TOKEN, bool>>>();
        }

        public List<Expression<Func<RALNONO_TOKEN, bool>>> listRalnonoTokenExpression { get; set; }
    }
}
