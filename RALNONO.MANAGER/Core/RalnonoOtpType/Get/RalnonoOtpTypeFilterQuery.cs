/*
 * Turns the filter's optional fields into LINQ conditions on RALNONO_OTP_TYPE and packs them, with
 * ordering, into a RalnonoOtpTypeSO. Each field that holds a value adds one expression, and each
 * unset field adds none. A filter with nothing set therefore sends no condition, only the order
 * settings.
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

namespace RALNONO.MANAGER.Core.RalnonoOtpType.Get
{
    public class RalnonoOtpTypeFilterQuery : RalnonoOtpTypeFilter
    {
        /// <summary>
        /// Conditions built by Query, copied into the SO's expression list at its end.
        /// </summary>
        protected List<Expression<Func<RALNONO_OTP_TYPE, bool>>> listExpression;
        protected OrderProcessorBase OrderProcess;

        public RalnonoOtpTypeFilterQuery()
            : base()
        {
            // Starts with no conditions; Query adds them.
            this.listExpression = new List<Expression<Func<RALNONO_OTP_TYPE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal RalnonoOtpTypeSO Query()
        {
            RalnonoOtpTypeSO result = new RalnonoOtpTypeSO();
            try
            {
                // The lambdas capture this. Each one reads the property when the expression is
                // evaluated, not when it is added.
                if (this.ID.HasValue)
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE.HasValue)
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                if (this.CREATE_TIME_FROM.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_TO.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                if (this.MODIFY_TIME_FROM.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_TO.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                // IsNullOrEmpty treats null and empty text alike, so neither adds a creator
                // condition.
                if (!String.IsNullOrEmpty(this.CREATOR))
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                if (!String.IsNullOrEmpty(this.MODIFIER))
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                // An empty IDs list adds no condition, so it does not narrow the result. With IDs
                // holding 3 and 5, only rows whose ID is 3 or 5 pass.
                if (this.IDs != null && this.IDs.Count > 0)
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));

                result.listRalnonoOtpTypeExpression.AddRange(this.listExpression);
                result.OrderField = this.OrderProcess.GetOrderField<RALNONO_OTP_TYPE>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // If building fails, the partial conditions are dropped and only an ID equal to
                // NEGATIVE_ID condition is kept. A half-built set of conditions is thus never
                // returned.
                result.listRalnonoOtpTypeExpression.Clear();
                result.listRalnonoOtpTypeExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
