/*
 * Holds predicate expressions for RALNONO_MODULE_GROUP queries in a list created empty by the
 * constructor, with the sort settings inherited from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoModuleGroupSO : StagingObjectBase
    {
        public RalnonoModuleGroupSO()
        {
            listRalnonoModuleGroupExpression = new List<Expression<Func<RALNONO_MODULE_GROUP, bool>>>();
        }

        public List<Expression<Func<RALNONO_MODULE_GROUP, bool>>> listRalnonoModuleGroupExpression { get; set; }
    }
}
