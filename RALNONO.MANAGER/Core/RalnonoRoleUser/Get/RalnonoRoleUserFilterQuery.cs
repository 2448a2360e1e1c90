/*
 * Turns the filter's set fields into a list of predicate expressions over RALNONO_ROLE_USER rows
 * and packs them, with a resolved sort field and direction, into a RalnonoRoleUserSO staging
 * object. Query runs the field checks in a fixed order, adding one predicate per field that holds
 * a value, then copies the list into the result. Any exception is logged, and the list is replaced
 * by a single ID condition on FilterBase.NEGATIVE_ID.
 */
using Inventec.Common.Logging;
using RALNONO.MANAGER.Base;
using RALNONO.Filter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RALNONO.MANAGER.Core.RalnonoRoleUser.Get
{
    public class RalnonoRoleUserFilterQuery : RALNONO.Filter.RalnonoRoleUserFilter
    {
        /// <summary>
        /// Holds the predicates built by Query before they are copied into the result.
        /// </summary>
        protected List<Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_USER, bool>>> listExpression;
        protected OrderProcessorBase OrderProcess;

        public RalnonoRoleUserFilterQuery()
            : base()
        {
            this.listExpression = new List<Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_USER, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Only builds the conditions and ordering; it does not run them against data.
        /// </summary>
        internal RALNONO.DAO.StagingObject.RalnonoRoleUserSO Query()
        {
            var result = new RALNONO.DAO.StagingObject.RalnonoRoleUserSO();
            try
            {
                // A null filter value means no condition on that column; .Value is read only after
                // the null check.
                if (this.ID != null)
                {
                    // The lambda captures this, so the filter property is read when the expression
                    // is evaluated, not when it is added.
                    listExpression.Add(o => o.ID == this.ID.Value);
                }
                
                if (this.IS_ACTIVE != null)
                {
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }
                if (this.CREATE_TIME_FROM != null)
                {
                    listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_TO != null)
                {
                    listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_FROM != null)
                {
                    listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_TO != null)
                {
                    listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                }
                // Empty strings count as unset, so CREATOR = "" adds no condition.
                if (!String.IsNullOrEmpty(this.CREATOR))
                {
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!String.IsNullOrEmpty(this.MODIFIER))
                {
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }
                // An empty IDs list is skipped, giving no ID restriction rather than an empty
                // match set.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                }
                if (USER_ID != null)
                {
                    listExpression.Add(o => o.USER_ID == this.USER_ID.Value);
                }
                if (ROLE_ID != null)
                {
                    listExpression.Add(o => o.ROLE_ID == this.ROLE_ID.Value);
                }
                result.listRalnonoRoleUserExpression.AddRange(listExpression);

                // The raw ORDER_FIELD and ORDER_DIRECTION values are resolved here through
                // OrderProcessorBase.
                result.OrderField = this.OrderProcess.GetOrderField<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_USER>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first drops any predicates already copied before the exception.
                result.listRalnonoRoleUserExpression.Clear();
                result.listRalnonoRoleUserExpression.Add(o => o.ID == FilterBase.NEGATIVE_ID);
            }
            return result;
        }
    }
}
