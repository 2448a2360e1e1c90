/*
 * Builds a RalnonoTokenSO search object from the filter values inherited from RalnonoTokenFilter.
 * Query adds one predicate per filter value that is set, such as ID, ID list, active flag, time
 * ranges, user names and token codes. It then appends any extra expressions that callers in the
 * same assembly put in listRalnonoTokenExpression, and copies the ordering settings. If building
 * fails, the error is logged and the predicates are replaced by a single condition on NEGATIVE_ID.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using RALNONO.Filter;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RALNONO.MANAGER.RalnonoToken
{
     /// <summary>
     /// Turns the inherited filter fields into a RalnonoTokenSO; every condition added is meant to
     /// hold together, so each set field narrows the result.
     /// </summary>
     public class RalnonoTokenFilterQuery : RalnonoTokenFilter
    {
        /// <summary>
        /// Callers in the same assembly can add extra conditions here before calling Query; they
        /// are appended after the built-in ones.
        /// </summary>
        internal List<Expression<Func<RALNONO_TOKEN, bool>>> listRalnonoTokenExpression;

        public RalnonoTokenFilterQuery()
        {
            listRalnonoTokenExpression = new List<Expression<Func<RALNONO_TOKEN, bool>>>();
        }

        /// <summary>
        /// Returns a new search object on each call and never changes this filter.
        /// </summary>
        internal RalnonoTokenSO Query()
        {
            RalnonoTokenSO search = new RalnonoTokenSO();
            try
            {
                if (this.ID.HasValue)
                {
                    // The lambda captures this, so the filter's value is read when the expression
                    // is evaluated, not when it is added here.
                    search.listRalnonoTokenExpression.Add(o=>o.ID == this.ID.Value);
                }

                if (this.IDs!=null)
                {
                    // A null list adds nothing, but a non-null empty list adds a Contains over no
                    // values, so no row can match.
                    search.listRalnonoTokenExpression.Add(o=>this.IDs.Contains(o.ID));
                }

                if (this.IS_ACTIVE.HasValue)
                {
                    search.listRalnonoTokenExpression.Add(o=> o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }

                if (this.CREATE_TIME_FROM.HasValue)
                {
                    // Both time bounds are inclusive; setting FROM equal to TO keeps only rows
                    // whose CREATE_TIME is exactly that value.
                    search.listRalnonoTokenExpression.Add(o=> o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                }

                if (this.CREATE_TIME_TO.HasValue)
                {
                    search.listRalnonoTokenExpression.Add(o=> o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                }

                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    search.listRalnonoTokenExpression.Add(o=> o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                }

                if (this.MODIFY_TIME_TO.HasValue)
                {
                    search.listRalnonoTokenExpression.Add(o=> o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                }

                // Null and empty strings both skip the condition, so this filter cannot select
                // rows whose CREATOR is empty.
                if (!string.IsNullOrEmpty(this.CREATOR))
                {
                    search.listRalnonoTokenExpression.Add(o=> o.CREATOR == this.CREATOR);
                }

                if (!string.IsNullOrEmpty(this.MODIFIER))
                {
                    search.listRalnonoTokenExpression.Add(o=> o.MODIFIER == this.MODIFIER);
                }

                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    search.listRalnonoTokenExpression.Add(o=> o.GROUP_CODE == this.GROUP_CODE);
                }

                if (this.IDs!=null)
                {
                    search.listRalnonoTokenExpression.Add(o=>this.IDs.Contains(o.ID));
                }

                if (!string.IsNullOrEmpty(this.TokenCode))
                {
                    search.listRalnonoTokenExpression.Add(o=> o.TOKEN_CODE == this.TokenCode);
                }

                if (this.IDs!=null)
                {
                    search.listRalnonoTokenExpression.Add(o=>this.IDs.Contains(o.ID));
                }

                if (!string.IsNullOrEmpty(this.RenewCode))
                {
                    search.listRalnonoTokenExpression.Add(o=> o.RENEW_CODE == this.RenewCode);
                }

                if (!string.IsNullOrEmpty(this.ApplicationCode))
                {
                    search.listRalnonoTokenExpression.Add(o=> o.APPLICATION_CODE == this.ApplicationCode);
                }

                if (!string.IsNullOrEmpty(this.MachineName))
                {
                    search.listRalnonoTokenExpression.Add(o=> o.MACHINE_NAME == this.MachineName);
                }

                // Appended last, so these conditions come after every built-in one in the list.
                search.listRalnonoTokenExpression.AddRange(listRalnonoTokenExpression);

                // Copied as they are, even when null.
                search.OrderField = this.ORDER_FIELD;
                search.OrderDirection = this.ORDER_DIRECTION;
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first drops any conditions added before the exception, so the only one
                // left is the NEGATIVE_ID condition.
                search.listRalnonoTokenExpression.Clear();
                search.listRalnonoTokenExpression.Add(o=>o.ID == NEGATIVE_ID);
            }
            return search;
        }
    }
}
