/*
 * Query filter for RALNONO_APPLICATION: a list of predicate expressions that starts empty, with
 * the order field and direction from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoApplicationSO : StagingObjectBase
    {
        public RalnonoApplicationSO()
        {
            listRalnonoApplicationExpression = new List<Expression<Func<RALNONO_APPLICATION, bool>>>();
        }

        public List<Expression<Func<RALNONO_APPLICATION, bool>>> listRalnonoApplicationExpression { get; set; }
    }
}
