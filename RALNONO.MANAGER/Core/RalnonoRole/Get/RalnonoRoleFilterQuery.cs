/*
 * Turns the filter's set fields into a RalnonoRoleSO. Each non-null or non-empty field adds one
 * lambda condition, and OrderProcessorBase resolves the order field and direction. Conditions
 * build up in this instance's list, so a second Query call on the same object appends them again.
 * On any exception the result keeps only an ID == NEGATIVE_ID condition in place of the built
 * conditions.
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

namespace RALNONO.MANAGER.Core.RalnonoRole.Get
{
    /// <summary>
    /// APPLICATION_ID is read by the list behaviour, which turns it into IDs; it adds no condition
    /// here.
    /// </summary>
    public class RalnonoRoleFilterQuery : RalnonoRoleFilter
    {
        /// <summary>
        /// Holds the conditions gathered by Query. Each lambda captures this, so filter values are
        /// read when the expression is evaluated, not when it is added.
        /// </summary>
        protected List<Expression<Func<RALNONO_ROLE, bool>>> listExpression;
        protected OrderProcessorBase OrderProcess;

        public RalnonoRoleFilterQuery()
            : base()
        {
            this.listExpression = new List<Expression<Func<RALNONO_ROLE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal RalnonoRoleSO Query()
        {
            RalnonoRoleSO result = new RalnonoRoleSO();
            try
            {
                // Example: ID = 5 and IS_ACTIVE = 1 yield two conditions, o.ID == 5 and
                // o.IS_ACTIVE == 1.
                if (this.ID.HasValue)
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE.HasValue)
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                // Both time bounds are inclusive, so setting FROM equal to TO keeps only rows with
                // exactly that time.
                if (this.CREATE_TIME_FROM.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_TO.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                if (this.MODIFY_TIME_FROM.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_TO.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                if (!String.IsNullOrEmpty(this.CREATOR))
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                if (!String.IsNullOrEmpty(this.MODIFIER))
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                // Unlike ID, a non-null empty list is kept: the application filter sets it, and an
                // application without roles must give no role.
                if (this.IDs != null)
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                if (!String.IsNullOrEmpty(this.KEY_WORD))
                {
                    // KEY_WORD is overwritten in place with its lower-cased, trimmed form. A
                    // keyword of only spaces passes the check above and becomes empty, and every
                    // non-null code or name contains the empty string.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    this.listExpression.Add(o => o.ROLE_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.ROLE_NAME.ToLower().Contains(this.KEY_WORD));
                }

                result.listRalnonoRoleExpression.AddRange(this.listExpression);
                result.OrderField = this.OrderProcess.GetOrderField<RALNONO_ROLE>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first drops any conditions that were already copied in before the
                // failure.
                result.listRalnonoRoleExpression.Clear();
                result.listRalnonoRoleExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
