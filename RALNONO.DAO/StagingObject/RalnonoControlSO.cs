/*
 * Query filter for RALNONO_CONTROL: predicate expressions in a list that starts empty, and the
 * order field and direction from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoControlSO : StagingObjectBase
    {
        public RalnonoControlSO()
        {
            listRalnonoControlExpression = new List<Expression<Func<RALNONO_CONTROL, bool>>>();
        }

        public List<Expression<Func<RALNONO_CONTROL, bool>>> listRalnonoControlExpression { get; set; }
    }
}
