/*
 * Builds a RalnonoApplicationSO from the filter's fields. Each criterion that is set becomes one
 * predicate over RALNONO_APPLICATION, and all of them are collected in listExpression. The
 * requested order field and direction are resolved through OrderProcessorBase. The predicates are
 * only built here, not executed; the caller applies them to a query later.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.Filter;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RALNONO.MANAGER.Core.RalnonoApplication.Get
{
    public class RalnonoApplicationFilterQuery : RalnonoApplicationFilter
    {
        /// <summary>
        /// Created once in the constructor, and every call to Query appends to it, so predicates
        /// from an earlier call remain in the list.
        /// </summary>
        protected List<Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION, bool>>> listExpression;
        protected OrderProcessorBase OrderProcess;

        public RalnonoApplicationFilterQuery()
        {
            this.listExpression = new List<Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }
        /// <summary>
        /// The lambdas capture this, so filter values are read when an expression is evaluated, not
        /// when it is added. Changing a filter property after Query therefore changes what the
        /// query matches.
        /// </summary>
        internal RalnonoApplicationSO Query()
        {
            RalnonoApplicationSO result = new RalnonoApplicationSO();
            try
            {
                if (this.ID.HasValue)
                {
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                }
                // An empty string is treated like null and adds no predicate, so CREATOR, MODIFIER
                // and GROUP_CODE cannot be used to match empty values.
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
                // An empty IDs list adds no predicate, so it restricts nothing rather than
                // matching no rows.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }
                if (this.IS_CHECK_VERSION.HasValue)
                {
                    this.listExpression.Add(o => o.IS_CHECK_VERSION == this.IS_CHECK_VERSION.Value);
                }

                if (!String.IsNullOrEmpty(this.KEY_WORD))
                {
                    // Overwrites the filter's own KEY_WORD, so " Abc " becomes "abc". Both columns
                    // are lowercased too, which gives a case-insensitive substring match on either
                    // code or name.
                    KEY_WORD = KEY_WORD.ToLower().Trim();
                    this.listExpression.Add(o => o.APPLICATION_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.APPLICATION_NAME.ToLower().Contains(this.KEY_WORD));
                }

                if (!String.IsNullOrEmpty(this.APPLICATION_CODE))
                {
                    this.listExpression.Add(o => o.APPLICATION_CODE == this.APPLICATION_CODE);
                }

                result.listRalnonoApplicationExpression.AddRange(this.listExpression);
                result.OrderField = this.OrderProcess.GetOrderField<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // On any failure, the partial predicate list is dropped and replaced by a single
                // ID match on NEGATIVE_ID. The result therefore never carries an incomplete set of
                // filters.
                result.listRalnonoApplicationExpression.Clear();
                result.listRalnonoApplicationExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
