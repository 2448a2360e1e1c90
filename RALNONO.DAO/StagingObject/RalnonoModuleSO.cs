/*
 * Query filter with predicate lists on RALNONO_MODULE and on V_RALNONO_MODULE. The constructor
 * creates both empty, and the order field and direction come from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoModuleSO : StagingObjectBase
    {
        public RalnonoModuleSO()
        {
            listRalnonoModuleExpression = new List<Expression<Func<RALNONO_MODULE, bool>>>();
            listVRalnonoModuleExpression = new List<Expression<Func<V_RALNONO_MODULE, bool>>>();
        }

        public List<Expression<Func<RALNONO_MODULE, bool>>> listRalnonoModuleExpression { get; set; }
        public List<Expression<Func<V_RALNONO_MODULE, bool>>> listVRalnonoModuleExpression { get; set; }
    }
}
