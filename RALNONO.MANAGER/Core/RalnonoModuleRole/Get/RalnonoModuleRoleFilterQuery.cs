/*
 * Turns the filter properties inherited from RalnonoModuleRoleFilter into a staging object for
 * querying RALNONO_MODULE_ROLE rows. Query adds one predicate for each property that is set,
 * copies the list into the staging object, and resolves ORDER_FIELD and ORDER_DIRECTION through
 * OrderProcessorBase. Unset properties add no condition, so a filter with nothing set yields no
 * predicates. If any step throws, the error is logged and the result carries only a condition on
 * FilterBase.NEGATIVE_ID.
 */
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RALNONO.MANAGER.Core.RalnonoModuleRole.Get
{
    public class RalnonoModuleRoleFilterQuery : RALNONO.Filter.RalnonoModuleRoleFilter
    {
        /// <summary>
        /// Predicates built by Query; the constructor creates the list, and Query appends to it
        /// before copying it into the result.
        /// </summary>
        protected List<Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE, bool>>> listExpression;
        protected OrderProcessorBase OrderProcess;

        public RalnonoModuleRoleFilterQuery():
            base()
        {
            this.listExpression = new List<Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }
        
        /// <summary>
        /// Each lambda captures this rather than a copy of the value, so an expression reads the
        /// filter property when it is evaluated, not when it is added.
        /// </summary>
        internal RALNONO.DAO.StagingObject.RalnonoModuleRoleSO Query()
        {
            RALNONO.DAO.StagingObject.RalnonoModuleRoleSO result = new RALNONO.DAO.StagingObject.RalnonoModuleRoleSO();
            try
            {
                if (this.ID.HasValue)
                    listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE.HasValue)
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                // This is an inclusive bound; the __GREATER and __LESS variants below give strict
                // comparisons, and any of them may be set together.
                if (this.CREATE_TIME_FROM.HasValue)
                    listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                    listExpression.Add(o => o.CREATE_TIME.Value > this.CREATE_TIME_FROM__GREATER.Value);
                if (this.CREATE_TIME_TO.HasValue)
                    listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                if (this.CREATE_TIME_TO__LESS.HasValue)
                    listExpression.Add(o => o.CREATE_TIME.Value < this.CREATE_TIME_TO__LESS.Value);
                if (this.MODIFY_TIME_FROM.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME.Value > this.MODIFY_TIME_FROM__GREATER.Value);
                if (this.MODIFY_TIME_TO.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                if (this.MODIFY_TIME_TO__LESS.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME.Value < this.MODIFY_TIME_TO__LESS.Value);
                if (!string.IsNullOrEmpty(this.CREATOR))
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                if (!string.IsNullOrEmpty(this.MODIFIER))
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                if (!string.IsNullOrEmpty(this.GROUP_CODE))
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                // An empty IDs list is treated like a null one, so it adds no condition and does
                // not narrow the result to nothing.
                if (this.IDs != null && this.IDs.Count > 0)
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                

                result.listRalnonoModuleRoleExpression.AddRange(this.listExpression);
                // The field name is resolved against the RALNONO_MODULE_ROLE entity type.
                result.OrderField = OrderProcess.GetOrderField<RALNONO.EFMODEL.DataModels.RALNONO_MODULE_ROLE>(ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clears predicates already copied in before the failure, so a partly built filter
                // is not returned.
                result.listRalnonoModuleRoleExpression.Clear();
                result.listRalnonoModuleRoleExpression.Add(o => o.ID == RALNONO.Filter.FilterBase.NEGATIVE_ID);
            }
            return result;
        }
    }
}
