/*
 * Turns this filter's properties for the module-role view into LINQ predicates, an order field and
 * an order direction, and packs them into a RalnonoModuleRoleSO for a later data query. The class
 * inherits the filter values and keeps its own predicate list and order helper. Query reads each
 * property that is set, adds one condition for it, then copies the list into the result. If
 * building fails, the result holds only a fallback condition on NEGATIVE_ID instead of a partial
 * set.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.Filter;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using Inventec.Common.Repository;
using System.Linq;
using System.Linq.Expressions;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core.RalnonoModuleRole.Get
{
    public class RalnonoModuleRoleViewFilterQuery : RalnonoModuleRoleViewFilter
    {
        /// <summary>
        /// Collects the predicates that Query builds; Query never clears it, so each call on the
        /// same instance adds to the conditions left by earlier calls.
        /// </summary>
        protected List<Expression<Func<V_RALNONO_MODULE_ROLE, bool>>> listExpression;
        protected OrderProcessorBase OrderProcess;

        /// <summary>
        /// Creates the empty predicate list and the order helper, both of which Query uses.
        /// </summary>
        public RalnonoModuleRoleViewFilterQuery()
            : base()
        {
            this.listExpression = new List<Expression<Func<V_RALNONO_MODULE_ROLE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Adds a predicate only for properties that are set: nullable values that have a value,
        /// strings that are not null or empty, and lists with at least one entry. The lambdas read
        /// properties through this, so they use the values present when the expressions run, not
        /// when they are added.
        /// </summary>
        internal RalnonoModuleRoleSO Query()
        {
            RalnonoModuleRoleSO resultData = new RalnonoModuleRoleSO();

            try
            {
                if (ID.HasValue)
                {
                    this.listExpression.Add(o => o.ID == ID.Value);
                }
                if (IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == IS_ACTIVE.Value);
                }

                if (this.CREATE_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                }
                // The __GREATER and __LESS variants use strict bounds, while plain FROM and TO
                // include the boundary value; both kinds can be set at once.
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
                // An empty IDs list is skipped, so no Contains over zero items is added.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                if (!String.IsNullOrEmpty(this.APPLICATION_CODE))
                {
                    this.listExpression.Add(o => o.APPLICATION_CODE == this.APPLICATION_CODE);
                }
                if (this.APPLICATION_ID.HasValue)
                {
                    this.listExpression.Add(o => o.APPLICATION_ID == this.APPLICATION_ID.Value);
                }
                if (this.ROLE_ID.HasValue)
                {
                    this.listExpression.Add(o => o.ROLE_ID == this.ROLE_ID.Value);
                }
                if (this.MODULE_ID.HasValue)
                {
                    this.listExpression.Add(o => o.MODULE_ID == this.MODULE_ID.Value);
                }
                if (this.ROLE_IDs != null && this.ROLE_IDs.Count > 0)
                {
                    this.listExpression.Add(o => this.ROLE_IDs.Contains(o.ROLE_ID));
                }
                if (!String.IsNullOrEmpty(this.KEY_WORD))
                {
                    // The keyword is lowercased and trimmed in place, so KEY_WORD keeps the new
                    // form after the call; for example " Admin " becomes "admin" and is compared
                    // with the lowercased columns below.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();

                    // A row passes when any one of the listed text columns contains the keyword.
                    listExpression.Add(o =>
                        o.CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.MODULE_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.MODULE_LINK.ToLower().Contains(this.KEY_WORD)
                        || o.APPLICATION_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.APPLICATION_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.ROLE_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.ROLE_NAME.ToLower().Contains(this.KEY_WORD));
                }

                resultData.listVRalnonoModuleRoleExpression.AddRange(this.listExpression);
                // The order helper works out the sort from the raw ORDER_FIELD and ORDER_DIRECTION
                // values, and the result keeps it next to the predicates.
                resultData.OrderField = this.OrderProcess.GetOrderField<V_RALNONO_MODULE_ROLE>(ORDER_FIELD);
                resultData.OrderDirection = this.OrderProcess.GetOrderDirection(ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first drops any predicates already copied before the exception, so the
                // result keeps only the NEGATIVE_ID condition.
                resultData.listVRalnonoModuleRoleExpression.Clear();
                resultData.listVRalnonoModuleRoleExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return resultData;
        }
    }
}
