/*
 * Query filter for RALNONO_OTP: a predicate list that starts empty, plus the order field and
 * direction from StagingObjectBase.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.DAO.StagingObject
{
    public class RalnonoOtpSO : StagingObjectBase
    {
        public RalnonoOtpSO()
        {
            listRalnonoOtpExpression = new List<Expression<Func<RALNONO_OTP, bool>>>();
        }

        public List<Expression<Func<RALNONO_OTP, bool>>> listRalnonoOtpExpression { get; set; }
    }
}
