/*
 * Builds the query object that the view reader hands to the DAO. Query walks the inherited filter
 * criteria and adds one condition for each criterion that is set. It then copies the collected
 * conditions, plus the resolved sort field and direction, into a new RalnonoApplicationRoleSO. If
 * anything throws, the result instead keeps a single condition comparing ID with NEGATIVE_ID.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using RALNONO.Filter;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RALNONO.MANAGER.Core.RalnonoApplicationRole.Get
{
    /// <summary>
    /// Turns the filter's set criteria into conditions on V_RALNONO_APPLICATION_ROLE; unset criteria
    /// add nothing.
    /// </summary>
    public class RalnonoApplicationRoleViewFilterQuery : RalnonoApplicationRoleViewFilter
    {
        /// <summary>
        /// Collects conditions during Query; because it is a field, it also keeps whatever earlier
        /// calls on the same instance added.
        /// </summary>
        protected List<Expression<Func<V_RALNONO_APPLICATION_ROLE, bool>>> listExpression;
        protected OrderProcessorBase OrderProcess;

        public RalnonoApplicationRoleViewFilterQuery()
            : base()
        {
            this.listExpression = new List<Expression<Func<V_RALNONO_APPLICATION_ROLE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal RalnonoApplicationRoleSO Query()
        {
            RalnonoApplicationRoleSO result = new RalnonoApplicationRoleSO();
            try
            {
                // Each lambda captures this, so the filter's value is read when the expression is
                // evaluated, not when it is added; ID = 5 gives rows with ID 5.
                if (this.ID.HasValue)
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE.HasValue)
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                // Both time bounds are inclusive: FROM 100 and TO 200 keep rows whose CREATE_TIME
                // is 100 through 200.
                if (this.CREATE_TIME_FROM.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_TO.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                if (this.MODIFY_TIME_FROM.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_TO.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                // Null and empty strings both count as unset, so an empty CREATOR cannot select
                // rows whose CREATOR is empty.
                if (!String.IsNullOrEmpty(this.CREATOR))
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                if (!String.IsNullOrEmpty(this.MODIFIER))
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                // An empty IDs list adds no condition, so it widens the result rather than
                // matching nothing.
                if (this.IDs != null && this.IDs.Count > 0)
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                if (this.APPLICATION_ID.HasValue)
                    this.listExpression.Add(o => o.APPLICATION_ID == this.APPLICATION_ID.Value);
                if (this.ROLE_ID.HasValue)
                    this.listExpression.Add(o => o.ROLE_ID == this.ROLE_ID.Value);

                result.listVRalnonoApplicationRoleExpression.AddRange(this.listExpression);
                result.OrderField = this.OrderProcess.GetOrderField<V_RALNONO_APPLICATION_ROLE>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first drops any conditions already copied, so a partly built filter
                // never reaches the DAO.
                result.listVRalnonoApplicationRoleExpression.Clear();
                result.listVRalnonoApplicationRoleExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
