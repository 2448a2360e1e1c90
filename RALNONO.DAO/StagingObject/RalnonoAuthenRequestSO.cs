/*
 * Holds predicate expressions for RALNONO_AUTHEN_REQUEST queries in a list created empty by the
 * constructor, with the sort settings inherited from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoAuthenRequestSO : StagingObjectBase
    {
        public RalnonoAuthenRequestSO()
        {
            listRalnonoAuthenRequestExpression = new List<Expression<Func<RALNONO_AUTHEN_REQUEST, bool>>>();
        }

        public List<Expression<Func<RALNONO_AUTHEN_REQUEST, bool>>> listRalnonoAuthenRequestExpression { get; set; }
    }
}
