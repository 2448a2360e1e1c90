/*
 * Builds a staging query object for RALNONO_APPLICATION_ROLE from the inherited filter criteria.
 * Query tests each criterion and adds a predicate for each one that is set. It then copies the
 * predicates into a RalnonoApplicationRoleSO, along with the order field and direction resolved by
 * OrderProcessorBase. The DAO layer consumes that object. If an exception occurs, the predicates
 * are swapped for a single ID condition before the object is returned.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using RALNONO.Filter;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using System;
using System.Linq.Expressions;

namespace RALNONO.MANAGER.Core.RalnonoApplicationRole.Get
{
    /// <summary>
    /// Turns the filter's set criteria into conditions on RALNONO_APPLICATION_ROLE; unset criteria add
    /// nothing.
    /// </summary>
    public class RalnonoApplicationRoleFilterQuery : RalnonoApplicationRoleFilter
    {
        /// <summary>
        /// Predicates gathered by Query, then copied into the staging object's own list.
        /// </summary>
        protected System.Collections.Generic.List<Expression<Func<RALNONO_APPLICATION_ROLE, bool>>> listExpression;
        protected OrderProcessorBase OrderProcess;

        public RalnonoApplicationRoleFilterQuery()
            : base()
        {
            this.listExpression = new System.Collections.Generic.List<Expression<Func<RALNONO_APPLICATION_ROLE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal RalnonoApplicationRoleSO Query()
        {
            RalnonoApplicationRoleSO result = new RalnonoApplicationRoleSO();
            try
            {
                #region ID
                if (this.ID.HasValue == true)
                {
                    // The lambda captures this, so this.ID.Value is read when the expression is
                    // evaluated or translated, not when the predicate is added.
                    Expression<Func<RALNONO_APPLICATION_ROLE, bool>> func = o => o.ID == this.ID.Value;
                    this.listExpression.Add(func);
                }
                #endregion

                #region IS_ACTIVE
                if (this.IS_ACTIVE.HasValue == true)
                {
                    Expression<Func<RALNONO_APPLICATION_ROLE, bool>> func = o => o.IS_ACTIVE == this.IS_ACTIVE.Value;
                    this.listExpression.Add(func);
                }
                #endregion

                #region CREATE_TIME
                // Each time bound is inclusive and is applied on its own when only one is set; for
                // example, FROM alone with no TO keeps rows whose CREATE_TIME is at or after FROM.
                if (this.CREATE_TIME_FROM.HasValue == true)
                {
                    Expression<Func<RALNONO_APPLICATION_ROLE, bool>> funcCreateTimeFrom = o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value;
                    this.listExpression.Add(funcCreateTimeFrom);
                }

                if (this.CREATE_TIME_TO.HasValue == true)
                {
                    Expression<Func<RALNONO_APPLICATION_ROLE, bool>> funcCreateTimeTo = o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value;
                    this.listExpression.Add(funcCreateTimeTo);
                }
                #endregion

                #region MODIFY_TIME
                if (this.MODIFY_TIME_FROM.HasValue == true)
                {
                    Expression<Func<RALNONO_APPLICATION_ROLE, bool>> funcModifyTimeFrom = o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value;
                    this.listExpression.Add(funcModifyTimeFrom);
                }

                if (this.MODIFY_TIME_TO.HasValue == true)
                {
                    Expression<Func<RALNONO_APPLICATION_ROLE, bool>> funcModifyTimeTo = o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value;
                    this.listExpression.Add(funcModifyTimeTo);
                }
                #endregion

                #region CREATOR
                // An empty string counts as unset, so this filter cannot be used to match rows
                // whose CREATOR is empty.
                if (String.IsNullOrEmpty(this.CREATOR) == false)
                {
                    Expression<Func<RALNONO_APPLICATION_ROLE, bool>> func = o => o.CREATOR == this.CREATOR;
                    this.listExpression.Add(func);
                }
                #endregion

                #region MODIFIER
                if (String.IsNullOrEmpty(this.MODIFIER) == false)
                {
                    Expression<Func<RALNONO_APPLICATION_ROLE, bool>> func = o => o.MODIFIER == this.MODIFIER;
                    this.listExpression.Add(func);
                }
                #endregion

                #region GROUP_CODE
                if (String.IsNullOrEmpty(this.GROUP_CODE) == false)
                {
                    Expression<Func<RALNONO_APPLICATION_ROLE, bool>> func = o => o.GROUP_CODE == this.GROUP_CODE;
                    this.listExpression.Add(func);
                }
                #endregion

                #region IDs
                // An empty IDs list adds no condition, so it leaves the result unrestricted by ID
                // rather than returning no rows.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    // The query provider usually translates Contains on a list inside an
                    // expression tree into an IN clause.
                    Expression<Func<RALNONO_APPLICATION_ROLE, bool>> func = o => this.IDs.Contains(o.ID);
                    this.listExpression.Add(func);
                }
                #endregion

                #region APPLICATION_ID
                if (this.APPLICATION_ID.HasValue == true)
                {
                    Expression<Func<RALNONO_APPLICATION_ROLE, bool>> func = o => o.APPLICATION_ID == this.APPLICATION_ID.Value;
                    this.listExpression.Add(func);
                }
                #endregion

                #region ROLE_ID
                if (this.ROLE_ID.HasValue == true)
                {
                    Expression<Func<RALNONO_APPLICATION_ROLE, bool>> func = o => o.ROLE_ID == this.ROLE_ID.Value;
                    this.listExpression.Add(func);
                }
                #endregion

                // The predicates are copied rather than assigned, so the staging object keeps its
                // own list, which the catch block can clear without touching listExpression.
                result.listRalnonoApplicationRoleExpression.AddRange(this.listExpression);
                // ORDER_FIELD is resolved against RALNONO_APPLICATION_ROLE, and ORDER_DIRECTION is
                // converted, both by OrderProcessorBase.
                result.OrderField = OrderProcess.GetOrderField<RALNONO_APPLICATION_ROLE>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first drops any predicates already copied in, so no partially built
                // filter reaches the DAO; the single NEGATIVE_ID condition then replaces them.
                result.listRalnonoApplicationRoleExpression.Clear();
                result.listRalnonoApplicationRoleExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
