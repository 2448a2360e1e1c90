/*
 * Builds a staging object for reading V_RALNONO_CONTROL_ROLE rows from the filter properties
 * inherited from RalnonoControlRoleViewFilter. Query turns each set property into a predicate
 * expression, collects them in listExpression, and copies them into the staging object together
 * with the resolved sort field and direction. If any step throws, the error is logged and the
 * predicate list is replaced by a single test on NEGATIVE_ID.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.Filter;
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RALNONO.MANAGER.Core.RalnonoControlRole.Get
{
    public class RalnonoControlRoleViewFilterQuery : RalnonoControlRoleViewFilter
    {
        /// <summary>
        /// Holds the predicates built by Query; it is created empty in the constructor and Query
        /// only appends to it.
        /// </summary>
        protected List<Expression<Func<V_RALNONO_CONTROL_ROLE, bool>>> listExpression;

        public RalnonoControlRoleViewFilterQuery()
            : base()
        {
            this.listExpression = new List<Expression<Func<V_RALNONO_CONTROL_ROLE, bool>>>();
            // Query needs this processor to turn ORDER_FIELD and ORDER_DIRECTION into values for
            // the staging object.
            this.OrderProcess = new OrderProcessorBase();
        }
        protected OrderProcessorBase OrderProcess;
        #region ---------------- Where Building

        internal RALNONO.DAO.StagingObject.RalnonoControlRoleSO Query()
        {
            DAO.StagingObject.RalnonoControlRoleSO result = new DAO.StagingObject.RalnonoControlRoleSO();
            try
            {
                // Each lambda captures this, so the filter value is read when the expression is
                // evaluated, not when it is added.
                if (this.ID.HasValue)
                {
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }
				// The inclusive and strict bounds are separate properties and each one that is set
				// adds its own predicate, so CREATE_TIME_FROM = 100 with CREATE_TIME_TO__LESS =
				// 200 gives CREATE_TIME >= 100 and CREATE_TIME < 200.
				if (this.CREATE_TIME_FROM.HasValue)
				{
					this.listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
				}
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
				// Null or empty strings add no predicate, so an empty CREATOR does not match rows
				// whose creator is empty.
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
                // A null or empty ID list adds no predicate.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }

				if (this.ROLE_ID.HasValue)
				{
					this.listExpression.Add(o => o.ROLE_ID == this.ROLE_ID.Value);
				}
				if (this.CONTROL_ID.HasValue)
				{
					this.listExpression.Add(o => o.CONTROL_ID == this.CONTROL_ID.Value);
				}
                if (this.ROLE_IDs != null && this.ROLE_IDs.Count > 0)
                {
                    this.listExpression.Add(o => this.ROLE_IDs.Contains(o.ROLE_ID));
                }
                if (!String.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // The property itself is overwritten with the lowered, trimmed value, so the
                    // caller sees the changed KEY_WORD after Query runs.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    // The keyword counts as a hit when it appears as a lowercase substring in any
                    // one of the seven text columns.
                    this.listExpression.Add(o => o.CREATOR.ToLower().Contains(this.KEY_WORD) || o.MODIFIER.ToLower().Contains(this.KEY_WORD) || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD)
						 || o.ROLE_CODE.ToLower().Contains(this.KEY_WORD) || o.ROLE_NAME.ToLower().Contains(this.KEY_WORD) || o.CONTROL_CODE.ToLower().Contains(this.KEY_WORD)
						 || o.CONTROL_NAME.ToLower().Contains(this.KEY_WORD));

                }
                // The staging object gets a copy of the list contents, and later additions to
                // listExpression do not reach it.
                result.listVRalnonoControlRoleExpression.AddRange(this.listExpression);

                // The order field is resolved against V_RALNONO_CONTROL_ROLE, and a failure here also
                // falls into the match-nothing branch.
                result.OrderField = OrderProcess.GetOrderField<V_RALNONO_CONTROL_ROLE>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
                
            }            
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Clearing first keeps predicates that were added before the failure out of the
                // result.
                result.listVRalnonoControlRoleExpression.Clear();
                result.listVRalnonoControlRoleExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            // A result is returned even on failure, so callers get no exception from Query.
            return result;
        }
        #endregion
    }
}
