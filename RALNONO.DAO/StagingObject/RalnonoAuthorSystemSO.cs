/*
 * Holds predicate expressions for RALNONO_AUTHOR_SYSTEM queries in a list created empty by the
 * constructor, with the sort settings inherited from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoAuthorSystemSO : StagingObjectBase
    {
        public RalnonoAuthorSystemSO()
        {
            listRalnonoAuthorSystemExpression = new List<Expression<Func<RALNONO_AUTHOR_SYSTEM, bool>>>();
        }

        public List<Expression<Func<RALNONO_AUTHOR_SYSTEM, bool>>> listRalnonoAuthorSystemExpression { get; set; }
    }
}
