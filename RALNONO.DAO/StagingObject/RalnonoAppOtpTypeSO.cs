/*
 * Query filter for RALNONO_APP_OTP_TYPE rows: a list of predicate expressions, empty after
 * construction, plus the order field and direction from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoAppOtpTypeSO : StagingObjectBase
    {
        public RalnonoAppOtpTypeSO()
        {
            listRalnonoAppOtpTypeExpression = new List<Expression<Func<RALNONO_APP_OTP_TYPE, bool>>>();
        }

        public List<Expression<Func<RALNONO_APP_OTP_TYPE, bool>>> listRalnonoAppOtpTypeExpression { get; set; }
    }
}
