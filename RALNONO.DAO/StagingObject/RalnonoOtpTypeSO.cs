/*
 * Query filter for RALNONO_OTP_TYPE rows: a predicate list created empty by the constructor, plus
 * the sort settings from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoOtpTypeSO : StagingObjectBase
    {
        public RalnonoOtpTypeSO()
        {
            listRalnonoOtpTypeExpression = new List<Expression<Func<RALNONO_OTP_TYPE, bool>>>();
        }

        public List<Expression<Func<RALNONO_OTP_TYPE, bool>>> listRalnonoOtpTypeExpression { get; set; }
    }
}
