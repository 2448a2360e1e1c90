/*
 * Turns the filter properties that are set into LINQ predicate expressions over
 * RALNONO_MODULE_GROUP and resolves the sort field and direction, returning all of it in a
 * RalnonoModuleGroupSO. Each filter value that is present adds one expression to the shared
 * listExpression field, which is then copied into the result. If any step throws, the result's
 * predicate list is replaced by a single check for ID equal to NEGATIVE_ID.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Inventec.Common.Logging;
using RALNONO.MANAGER.Base;

namespace RALNONO.MANAGER.Core.RalnonoModuleGroup.Get
{
    public class RalnonoModuleGroupFilterQuery : RALNONO.Filter.RalnonoModuleGroupFilter
    {
        /// <summary>
        /// Never cleared inside Query, so calling Query twice on one instance adds every predicate
        /// a second time.
        /// </summary>
        protected List<Expression<Func<RALNONO_MODULE_GROUP, bool>>> listExpression;
        protected OrderProcessorBase OrderProcess;

        public RalnonoModuleGroupFilterQuery()
        {
            listExpression = new List<Expression<Func<RALNONO_MODULE_GROUP, bool>>>();
            OrderProcess = new OrderProcessorBase();
        }

        internal RalnonoModuleGroupSO Query()
        {
            RalnonoModuleGroupSO result = new RalnonoModuleGroupSO();
            try
            {
			// A nullable filter left null adds nothing; for example, IS_ACTIVE = 1 adds one
			// equality predicate.
			if(this.ID != null)
				this.listExpression.Add(o => o.ID == this.ID.Value);
			if(this.IS_ACTIVE != null)
				this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
			// FROM and TO bounds are inclusive, while __GREATER and __LESS are exclusive: FROM =
			// 100 keeps a row at 100, but FROM__GREATER = 100 drops it.
			if(this.CREATE_TIME_FROM != null)
				this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
			if(this.CREATE_TIME_FROM__GREATER != null)
				this.listExpression.Add(o => o.CREATE_TIME.Value > this.CREATE_TIME_FROM__GREATER.Value);
			if(this.CREATE_TIME_TO != null)
				this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
			if(this.CREATE_TIME_TO__LESS != null)
				this.listExpression.Add(o => o.CREATE_TIME.Value < this.CREATE_TIME_TO__LESS.Value);
			if(this.MODIFY_TIME_FROM != null)
				this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
			if(this.MODIFY_TIME_FROM__GREATER != null)
				this.listExpression.Add(o => o.MODIFY_TIME.Value > this.MODIFY_TIME_FROM__GREATER.Value);
			if(this.MODIFY_TIME_TO != null)
				this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
			if(this.MODIFY_TIME_TO__LESS != null)
				this.listExpression.Add(o => o.MODIFY_TIME.Value < this.MODIFY_TIME_TO__LESS.Value);
			// Empty strings are treated like null and add no predicate.
			if(!String.IsNullOrEmpty(this.CREATOR))
				this.listExpression.Add(o => o.CREATOR == this.CREATOR);
			if(!String.IsNullOrEmpty(this.MODIFIER))
				this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
			if(!String.IsNullOrEmpty(this.GROUP_CODE))
				this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
			// An empty IDs list adds no predicate at all, rather than one that excludes every row.
			if(this.IDs  != null && this.IDs.Count > 0)
				this.listExpression.Add(o => this.IDs.Contains(o.ID));
            if (!String.IsNullOrEmpty(this.KEY_WORD))
            {
                // The keyword is normalized once and written back to the property; each column is
                // lowercased inside the predicate, giving a case-insensitive substring match
                // across five columns.
                this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                this.listExpression.Add(o =>
                    (o.CREATOR.ToLower().Contains(this.KEY_WORD)
                    || o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                    || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD)
                    || o.MODULE_GROUP_CODE.ToLower().Contains(this.KEY_WORD)
                    || o.MODULE_GROUP_NAME.ToLower().Contains(this.KEY_WORD))
                );
            }
                result.listRalnonoModuleGroupExpression.AddRange(this.listExpression);
                result.OrderField = OrderProcess.GetOrderField<RALNONO_MODULE_GROUP>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first drops any predicates already copied before the failure.
                result.listRalnonoModuleGroupExpression.Clear();
                result.listRalnonoModuleGroupExpression.Add(o => o.ID == Filter.FilterBase.NEGATIVE_ID);
            }
            return result;
        }
    }
}
