/*
 * Turns the set fields of an activity-type filter into a staging object for the data layer. Each
 * set field adds one predicate expression over RALNONO_ACTIVITY_TYPE, and the result also carries
 * the resolved order field and direction. The constructor must run before Query so that the
 * expression list and the order processor exist. If building throws, the result holds only a
 * single predicate comparing ID with NEGATIVE_ID.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using RALNONO.Filter;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.MANAGER.Core.RalnonoActivityType.Get
{
    public class RalnonoActivityTypeFilterQuery : RalnonoActivityTypeFilter
    {
        /// <summary>
        /// Query fills this list, and the whole list is then copied into the result.
        /// </summary>
        protected List<System.Linq.Expressions.Expression<Func<RALNONO_ACTIVITY_TYPE, bool>>> listExpression;
        protected OrderProcessorBase OrderProcess;

        public RalnonoActivityTypeFilterQuery()
        {
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<RALNONO_ACTIVITY_TYPE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal RalnonoActivityTypeSO Query()
        {
            RalnonoActivityTypeSO result = new RalnonoActivityTypeSO();
            try
            {
                if (ID.HasValue)
                {
                    // The lambda captures this, so ID.Value is read from the filter object when
                    // the expression is evaluated, not when it is added; the same holds for every
                    // predicate below.
                    this.listExpression.Add(o =>
                    o.ID ==
                    this.ID.Value);
                }

                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }

                /// CREATE_TIME
                if (this.CREATE_TIME_FROM != null)
                {
                    // Inclusive and exclusive bounds are separate fields, and each one that is set
                    // is applied. For example, FROM=100 with TO__LESS=200 keeps times from 100 up
                    // to, but not including, 200.
                    this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                }

                if (this.CREATE_TIME_FROM__GREATER != null)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value > this.CREATE_TIME_FROM__GREATER.Value);
                }

                if (this.CREATE_TIME_TO != null)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                }

                if (this.CREATE_TIME_TO__LESS != null)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value < this.CREATE_TIME_TO__LESS.Value);
                }

                /// MODIFY_TIME
                if (this.MODIFY_TIME_FROM != null)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                }

                if (this.MODIFY_TIME_FROM__GREATER != null)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value > this.MODIFY_TIME_FROM__GREATER.Value);
                }

                if (this.MODIFY_TIME_TO != null)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                }

                if (this.MODIFY_TIME_TO__LESS != null)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value < this.MODIFY_TIME_TO__LESS.Value);
                }

                // A null or empty string both mean no creator filter; otherwise the match is exact
                // equality.
                if (!String.IsNullOrEmpty(CREATOR))
                {
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                }

                if (!String.IsNullOrEmpty(MODIFIER))
                {
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }

                if (!String.IsNullOrEmpty(GROUP_CODE))
                {
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }

                // An empty IDs list is not null, so it still adds a Contains predicate that no row
                // satisfies.
                if (this.IDs != null)
                {
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                result.listRalnonoActivityTypeExpression.AddRange(this.listExpression);

                // The raw ORDER_FIELD and ORDER_DIRECTION strings are resolved by
                // OrderProcessorBase, not used directly.
                result.OrderField = OrderProcess.GetOrderField<RALNONO_ACTIVITY_TYPE>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing drops any predicates added before the failure, so the caller gets only
                // the NEGATIVE_ID predicate; the exception is logged and not rethrown.
                result.listRalnonoActivityTypeExpression.Clear();
                result.listRalnonoActivityTypeExpression.Add(o => o.ID == NEGATIVE_ID);
            }

            return result;
        }
    }
}
