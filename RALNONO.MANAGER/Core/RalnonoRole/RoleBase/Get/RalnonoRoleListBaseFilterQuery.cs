/*
 * Builds a RALNONO_ROLE_BASE staging query from the inherited filter fields. Query() turns each
 * field that is set into one predicate expression, collects them in listExpression, copies them
 * into the staging object and resolves ordering through OrderProcess. Fields left unset add
 * nothing, so a filter with no values yields a query with no predicates. If building fails, the
 * copied conditions are replaced by a single ID test against NEGATIVE_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.MANAGER.Core.RalnonoRole.RoleBase.Get
{
    public class RalnonoRoleListBaseFilterQuery : RALNONO.Filter.RalnonoRoleBaseFilter
    {
        private List<long> RoleIds { get; set; }
        protected List<System.Linq.Expressions.Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>>> listExpression;
        protected RALNONO.MANAGER.Base.OrderProcessorBase OrderProcess;

        /// <summary>
        /// Both the predicate list and the order helper are created here, so Query() can add to
        /// them and call OrderProcess without null checks.
        /// </summary>
        public RalnonoRoleListBaseFilterQuery():base()
        {
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>>>();
            this.OrderProcess = new RALNONO.MANAGER.Base.OrderProcessorBase();
        }

        internal RALNONO.DAO.StagingObject.RalnonoRoleBaseSO Query()
        {
            RALNONO.DAO.StagingObject.RalnonoRoleBaseSO objectQuery = new RALNONO.DAO.StagingObject.RalnonoRoleBaseSO();
            try
            {
                if (this.ID.HasValue)
                {
                    // Each lambda captures this instead of copying the value, so the filter
                    // property is read when the expression is evaluated; changing the filter after
                    // Query() but before the DAO runs the query changes the result.
                    Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>> paramId = o => o.ID == this.ID.Value;
                    this.listExpression.Add(paramId);
                }

                if (this.IS_ACTIVE.HasValue)
                {
                    Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>> paramIsActive = o => o.IS_ACTIVE == this.IS_ACTIVE.Value;
                    this.listExpression.Add(paramIsActive);
                }

                if (this.CREATE_TIME_FROM.HasValue)
                {
                    // The time bounds are inclusive: with CREATE_TIME_FROM 100 and CREATE_TIME_TO
                    // 200, rows whose CREATE_TIME is 100 or 200 are kept.
                    Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>> paramCreateTimeFrom = o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value;
                    this.listExpression.Add(paramCreateTimeFrom);
                }

                if (this.CREATE_TIME_TO.HasValue)
                {
                    Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>> paramCreateTimeTo = o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value;
                    this.listExpression.Add(paramCreateTimeTo);
                }

                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>> paramModifyTimeFrom = o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value;
                    this.listExpression.Add(paramModifyTimeFrom);
                }

                if (this.MODIFY_TIME_TO.HasValue)
                {
                    Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>> paramModifyTimeTo = o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value;
                    this.listExpression.Add(paramModifyTimeTo);
                }

                // A null or empty CREATOR adds no condition, so an empty string cannot be used to
                // match rows whose creator is empty; MODIFIER and GROUP_CODE follow the same rule.
                if (!String.IsNullOrEmpty(this.CREATOR))
                {
                    Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>> paramCreator = o => o.CREATOR == this.CREATOR;
                    this.listExpression.Add(paramCreator);
                }

                if (!String.IsNullOrEmpty(this.MODIFIER))
                {
                    Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>> paramModifier = o => o.MODIFIER == this.MODIFIER;
                    this.listExpression.Add(paramModifier);
                }

                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>> paramGroupCode = o => o.GROUP_CODE == this.GROUP_CODE;
                    this.listExpression.Add(paramGroupCode);
                }

                // An empty IDs list is treated like an unset one and adds no condition, so it does
                // not narrow the result to nothing.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>> paramIDs = o => this.IDs.Contains(o.ID);
                    this.listExpression.Add(paramIDs);
                }

                if (this.RoleIds != null && this.RoleIds.Count > 0)
                {
                    Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>> paramRoleIds = o => this.RoleIds.Contains(o.ROLE_ID);
                    this.listExpression.Add(paramRoleIds);
                }

                // ROLE_ID and the membership test on RoleIds can both be present, each added as
                // its own condition.
                if (this.ROLE_ID.HasValue)
                {
                    Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>> paramRoleId = o => o.ROLE_ID == this.ROLE_ID.Value;
                    this.listExpression.Add(paramRoleId);
                }

                objectQuery.listRalnonoRoleBaseExpression.AddRange(this.listExpression);

                // ORDER_FIELD and ORDER_DIRECTION are translated by OrderProcess, and the staging
                // object takes the results as returned, with no check here.
                objectQuery.OrderField = OrderProcess.GetOrderField<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE>(this.ORDER_FIELD);
                objectQuery.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch(Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Clearing drops any conditions copied before the failure, and the single ID ==
                // NEGATIVE_ID test takes their place, so a failed build does not reach the DAO
                // with a partial filter or none.
                objectQuery.listRalnonoRoleBaseExpression.Clear();
                Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_BASE, bool>> paramId = o => o.ID == RALNONO.Filter.FilterBase.NEGATIVE_ID;
                objectQuery.listRalnonoRoleBaseExpression.Add(paramId);
            }
            return objectQuery;
        }

    }
}
