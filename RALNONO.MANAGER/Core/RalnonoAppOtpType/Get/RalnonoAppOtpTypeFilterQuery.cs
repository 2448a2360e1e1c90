/*
 * Builds the query staging object for RALNONO_APP_OTP_TYPE rows from the filter's values. Query()
 * adds one condition per filter property that has a value to the listExpression field, then copies
 * those conditions into the staging object together with the sort field and direction. Each lambda
 * captures this, so a property is read when the expression is evaluated, not when it is added. The
 * list is never cleared, so calling Query again on the same instance appends every condition a
 * second time.
 */
using RALNONO.Filter;
using RALNONO.MANAGER.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.MANAGER.Core.RalnonoAppOtpType.Get
{
    /// <summary>
    /// Turns the filter's set properties into a list of conditions that are all applied together,
    /// plus a sort order, for the staging object used to query RALNONO_APP_OTP_TYPE rows.
    /// </summary>
    public class RalnonoAppOtpTypeFilterQuery : RalnonoAppOtpTypeFilter
    {
        /// <summary>
        /// Holds the conditions gathered by Query. All of them are handed to the staging object
        /// together.
        /// </summary>
        protected List<System.Linq.Expressions.Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_APP_OTP_TYPE, bool>>> listExpression;
        /// <summary>
        /// Converts the ORDER_FIELD and ORDER_DIRECTION strings into the staging object's sort
        /// settings.
        /// </summary>
        protected OrderProcessorBase OrderProcess;

        public RalnonoAppOtpTypeFilterQuery()
        {
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_APP_OTP_TYPE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// If any step throws, the error is logged and the conditions are replaced by a single ID
        /// == FilterBase.NEGATIVE_ID condition, while the sort settings keep whatever values were
        /// set before the failure.
        /// </summary>
        internal RALNONO.DAO.StagingObject.RalnonoAppOtpTypeSO Query()
        {
            RALNONO.DAO.StagingObject.RalnonoAppOtpTypeSO result = new RALNONO.DAO.StagingObject.RalnonoAppOtpTypeSO();
            try
            {
				#region Filter Common
                if (this.ID.HasValue)
                {
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER.Value);
                }
                if (this.CREATE_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                }
                if (this.CREATE_TIME_TO__LESS.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS.Value);
                }
                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER.Value);
                }
                if (this.MODIFY_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_TO__LESS.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS.Value);
                }
                // String filters are skipped when null or empty, so an empty string cannot be used
                // to look for rows with an empty CREATOR. The same holds for MODIFIER and
                // GROUP_CODE.
                if (!String.IsNullOrEmpty(this.CREATOR))
                {
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!String.IsNullOrEmpty(this.MODIFIER))
                {
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }
                // Only null skips this condition. An empty IDs list still adds a Contains check
                // that no row satisfies.
                if (this.IDs != null)
                {
					 this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }
                #endregion
				
				#region Filter relation
                if (this.OTP_TYPE_ID.HasValue)
                {
                    this.listExpression.Add(o => o.OTP_TYPE_ID == this.OTP_TYPE_ID.Value);
                }
                // APPLICSTION_ID and APPLICATION_ID both compare against the APPLICATION_ID
                // column. If both are set to different values, say 3 and 4, no row passes both
                // conditions.
                if (this.APPLICSTION_ID.HasValue)
                {
                    this.listExpression.Add(o => o.APPLICATION_ID == this.APPLICSTION_ID.Value);
                }
                if (this.APPLICATION_ID.HasValue)
                {
                    this.listExpression.Add(o => o.APPLICATION_ID == this.APPLICATION_ID.Value);
                }
                #endregion

				result.listRalnonoAppOtpTypeExpression.AddRange(this.listExpression);
                // The sort is resolved only after every condition has been added.
                result.OrderField = this.OrderProcess.GetOrderField<RALNONO.EFMODEL.DataModels.RALNONO_APP_OTP_TYPE>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // The list is cleared first so that conditions added before the failure do not
                // stay alongside the fallback condition.
                result.listRalnonoAppOtpTypeExpression.Clear();
                result.listRalnonoAppOtpTypeExpression.Add(o => o.ID == FilterBase.NEGATIVE_ID);
            }
            return result;
        }
    }
}
