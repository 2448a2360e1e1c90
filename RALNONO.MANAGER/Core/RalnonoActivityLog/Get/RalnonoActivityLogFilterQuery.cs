/*
 * Builds a staging object for querying activity log rows from whichever filter values are set.
 * Query adds one predicate per supplied criterion to the listExpression field, copies them into
 * the result, then resolves the order field and direction through OrderProcess. If any step
 * throws, the error is logged and the predicates are replaced by one ID check against NEGATIVE_ID.
 */
using RALNONO.DAO.Base;
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using RALNONO.Filter;
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;

namespace RALNONO.MANAGER.Core.RalnonoActivityLog.Get
{
    public class RalnonoActivityLogFilterQuery : RalnonoActivityLogFilter
    {
        /// <summary>
        /// Each Query call appends to this list and nothing clears it, so calling Query twice on
        /// one instance copies the earlier predicates again.
        /// </summary>
        protected List<System.Linq.Expressions.Expression<Func<RALNONO_ACTIVITY_LOG, bool>>> listExpression;
        protected OrderProcessorBase OrderProcess;

        public RalnonoActivityLogFilterQuery()
        {
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<RALNONO_ACTIVITY_LOG, bool>>>();
            OrderProcess = new OrderProcessorBase();
        }

        internal RalnonoActivityLogSO Query()
        {
            RalnonoActivityLogSO result = new RalnonoActivityLogSO();
            try
            {
                // Each lambda captures this, so the filter value is read when the expression is
                // evaluated, not when it is added; an unset nullable criterion adds nothing.
                if (this.ID.HasValue) this.listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE.HasValue) this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                // FROM bounds are inclusive (>=) and FROM__GREATER bounds are strict (>); the TO
                // and TO__LESS bounds mirror this.
                if (this.CREATE_TIME_FROM.HasValue) this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_FROM__GREATER.HasValue) this.listExpression.Add(o => o.CREATE_TIME.Value > this.CREATE_TIME_FROM__GREATER.Value);
                if (this.CREATE_TIME_TO.HasValue) this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                if (this.CREATE_TIME_TO__LESS.HasValue) this.listExpression.Add(o => o.CREATE_TIME.Value < this.CREATE_TIME_TO__LESS.Value);
                if (this.MODIFY_TIME_FROM.HasValue) this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_FROM__GREATER.HasValue) this.listExpression.Add(o => o.MODIFY_TIME.Value > this.MODIFY_TIME_FROM__GREATER.Value);
                if (this.MODIFY_TIME_TO.HasValue) this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                if (this.MODIFY_TIME_TO__LESS.HasValue) this.listExpression.Add(o => o.MODIFY_TIME.Value < this.MODIFY_TIME_TO__LESS.Value);

                // A null or empty string adds no predicate, so an empty CREATOR cannot be used to
                // filter for blank creators.
                if (!String.IsNullOrEmpty(this.CREATOR)) this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                if (!String.IsNullOrEmpty(this.MODIFIER)) this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                if (!String.IsNullOrEmpty(this.GROUP_CODE)) this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);

                // Only null skips this; an empty IDs list still adds a Contains check that no ID
                // can satisfy.
                if (this.IDs != null) this.listExpression.Add(o => this.IDs.Contains(o.ID));

                result.listRalnonoActivityLogExpression.AddRange(this.listExpression);

                result.OrderField = OrderProcess.GetOrderField<RALNONO_ACTIVITY_LOG>(this.ORDER_FIELD);

                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first drops any predicates copied before the failure, leaving the
                // NEGATIVE_ID condition as the only filter.
                result.listRalnonoActivityLogExpression.Clear();
                result.listRalnonoActivityLogExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
