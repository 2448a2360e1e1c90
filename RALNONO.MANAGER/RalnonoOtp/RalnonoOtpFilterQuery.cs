/*
 * Turns the values set on an inherited OTP filter into LINQ predicates over RALNONO_OTP rows and
 * hands them, with the sort field and direction, to a RalnonoOtpSO staging object. Query adds one
 * predicate for each filter property that has a value and copies the list into the result. If
 * building fails, it logs the error and leaves a single ID predicate in place of a partial list.
 */
using RALNONO.Filter;
using System;
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;
using System.Linq.Expressions;
using RALNONO.DAO.Base;
using System.Linq;
using RALNONO.DAO.StagingObject;
using Inventec.Common.Logging;
using Inventec.Common.Repository;

namespace RALNONO.MANAGER.RalnonoOtp
{
	public class RalnonoOtpFilterQuery : RalnonoOtpFilter
    {
        /// <summary>
        /// Instance state filled by Query and never cleared here, so calling Query twice on one
        /// filter adds the same predicates again.
        /// </summary>
        internal List<Expression<Func<RALNONO_OTP, bool>>> listRalnonoOtpExpression;

        public RalnonoOtpFilterQuery()
            : base()
        {
			this.listRalnonoOtpExpression = new List<Expression<Func<RALNONO_OTP, bool>>>();
        }

        /// <summary>
        /// Each lambda captures this, so filter values are read when the expression is evaluated,
        /// not when it is added.
        /// </summary>
        internal RalnonoOtpSO Query()
        {
            RalnonoOtpSO result = new RalnonoOtpSO();
            try
            {
				if (this.ID.HasValue)
					listRalnonoOtpExpression.Add(o => o.ID == this.ID.Value);
				
				// A non-null but empty IDs list still adds a predicate, and Contains on an empty
				// list matches no row.
				if (this.IDs != null)
					listRalnonoOtpExpression.Add(o => this.IDs.Contains(o.ID));
				
				if (this.IS_ACTIVE.HasValue)
					listRalnonoOtpExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);

				// Both time bounds are inclusive, so FROM and TO equal to the same instant match
				// rows at exactly that time.
				if (this.CREATE_TIME_FROM.HasValue)
					listRalnonoOtpExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
					
				if (this.CREATE_TIME_TO.HasValue)
					listRalnonoOtpExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);

				if (this.MODIFY_TIME_FROM.HasValue)
					listRalnonoOtpExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
					
				if (this.MODIFY_TIME_TO.HasValue)
					listRalnonoOtpExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);

				// Null and empty strings both skip the filter, so an empty value can't be searched
				// for.
				if (!string.IsNullOrEmpty(this.CREATOR))
					listRalnonoOtpExpression.Add(o => o.CREATOR == this.CREATOR);
					
				if (!string.IsNullOrEmpty(this.MODIFIER))
					listRalnonoOtpExpression.Add(o => o.MODIFIER == this.MODIFIER);
					
				if (!string.IsNullOrEmpty(this.GROUP_CODE))
					listRalnonoOtpExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
					
				if (!String.IsNullOrEmpty(this.OTP_CODE__EXACT))
                    listRalnonoOtpExpression.Add(o => o.OTP_CODE == this.OTP_CODE__EXACT);

				if (this.OTP_TYPE.HasValue)
					listRalnonoOtpExpression.Add(o => o.OTP_TYPE == this.OTP_TYPE.Value);

				if (this.OTP_TYPEs != null)
					listRalnonoOtpExpression.Add(o => this.OTP_TYPEs.Contains(o.OTP_TYPE));

				if (this.OTP_TYPE_ID.HasValue)
					listRalnonoOtpExpression.Add(o => o.OTP_TYPE_ID == this.OTP_TYPE_ID.Value);

				if (this.OTP_TYPE_IDs != null)
					listRalnonoOtpExpression.Add(o => this.OTP_TYPE_IDs.Contains(o.OTP_TYPE_ID));
				
				if (!String.IsNullOrEmpty(this.LOGINNAME__EXACT))
                    listRalnonoOtpExpression.Add(o => o.LOGINAME == this.LOGINNAME__EXACT);

				if (!String.IsNullOrEmpty(this.MOBILE__EXACT))
                    listRalnonoOtpExpression.Add(o => o.MOBILE == this.MOBILE__EXACT);
				
				// One value is matched against either the login name or the mobile number.
				if (!String.IsNullOrEmpty(this.LOGINNAME_OR_MOBILE__EXACT))
                    listRalnonoOtpExpression.Add(o => o.LOGINAME == this.LOGINNAME_OR_MOBILE__EXACT || o.MOBILE == this.LOGINNAME_OR_MOBILE__EXACT);

				//Phan xu ly cho cac tham so tinh toan

				if (this.IS_HAS_EXPIRE.HasValue)
                {
					// Read once into a local, so every row is compared with the same instant.
					var nowTime = Inventec.Common.DateTime.Get.Now().Value;
					// An expiry equal to now counts as unexpired. Rows without EXPIRE_TIME are
					// excluded whether true or false is asked for.
					if (this.IS_HAS_EXPIRE.Value)
						listRalnonoOtpExpression.Add(o => o.EXPIRE_TIME.HasValue && o.EXPIRE_TIME.Value >= nowTime);
					else
						listRalnonoOtpExpression.Add(o => o.EXPIRE_TIME.HasValue && o.EXPIRE_TIME.Value < nowTime);
                }

				// Rows with no VIR_EXPIRE_DATE never match an exact date.
				if (this.EXPIRE_DATE__EXACT.HasValue)
					listRalnonoOtpExpression.Add(o => o.VIR_EXPIRE_DATE.HasValue && o.VIR_EXPIRE_DATE.Value == this.EXPIRE_DATE__EXACT.Value);
				
                result.listRalnonoOtpExpression.AddRange(listRalnonoOtpExpression);

                result.OrderField = this.ORDER_FIELD;
                result.OrderDirection = this.ORDER_DIRECTION;
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Predicates copied before the failure are dropped, leaving only a match on
                // FilterBase.NEGATIVE_ID rather than a partial filter.
                result.listRalnonoOtpExpression.Clear();
                result.listRalnonoOtpExpression.Add(o => o.ID == FilterBase.NEGATIVE_ID);
            }
            return result;
        }
	}
}
