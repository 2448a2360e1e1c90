/*
 * Holds predicate expressions for RALNONO_CREDENTIAL_DATA queries in a list created empty by the
 * constructor, with the sort settings inherited from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoCredentialDataSO : StagingObjectBase
    {
        public RalnonoCredentialDataSO()
        {
            listRalnonoCredentialDataExpression = new List<Expression<Func<RALNONO_CREDENTIAL_DATA, bool>>>();
        }

        public List<Expression<Func<RALNONO_CREDENTIAL_DATA, bool>>> listRalnonoCredentialDataExpression { get; set; }
    }
}
