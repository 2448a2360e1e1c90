/*
 * Query filter for RALNONO_USER: a predicate list that starts empty, plus the order field and
 * direction from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoUserSO : StagingObjectBase
    {
        public RalnonoUserSO()
        {
            listRalnonoUserExpression = new List<Expression<Func<RALNONO_USER, bool>>>();
        }

        public List<Expression<Func<RALNONO_USER, bool>>> listRalnonoUserExpression { get; set; }
    }
}
