/*
 * Builds a RalnonoControlSO from this filter's values: a list of LINQ predicates over
 * RALNONO_CONTROL plus an order field and direction, which another component runs. Each filter
 * value that is set adds one predicate, and unset ones (null nullables, null or empty strings, a
 * null or empty IDs list) add nothing. Query appends to the instance's listExpression instead of
 * starting fresh, so a second call on the same object also carries the first call's predicates.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using RALNONO.Filter;
using System;
using System.Linq;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;

namespace RALNONO.MANAGER.Core.RalnonoControl.Get
{
    public class RalnonoControlFilterQuery : RalnonoControlFilter
    {
        /// <summary>
        /// Predicates gathered by Query; the list is created in the constructor and kept for the
        /// object's life.
        /// </summary>
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<Func<RALNONO_CONTROL, bool>>> listExpression;
        /// <summary>
        /// Maps the ORDER_FIELD and ORDER_DIRECTION values to the forms stored on the result.
        /// </summary>
        protected OrderProcessorBase OrderProcess;

        public RalnonoControlFilterQuery()
            : base()
        {
            this.listExpression = new System.Collections.Generic.List<System.Linq.Expressions.Expression<Func<RALNONO_CONTROL, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// If building fails, the returned object holds one fallback predicate, so callers always
        /// get a non-null result.
        /// </summary>
        internal RalnonoControlSO Query()
        {
            RalnonoControlSO result = new RalnonoControlSO();
            try
            {
                if (this.ID.HasValue)
                {
                    // The lambdas capture this, so each one reads the filter property when the
                    // expression is evaluated, not when it is added.
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    // The plain FROM and TO bounds are inclusive, while the __GREATER and __LESS
                    // variants are strict, and any combination of them can be set at once.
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
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    // Matches rows whose ID is in the list; an empty list adds no predicate.
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }
                if (this.IsAnonymous.HasValue)
                {
                    // True keeps only rows with IS_ANONYMOUS equal to 1.
                    if (this.IsAnonymous.Value)
                        this.listExpression.Add(o => o.IS_ANONYMOUS == 1);
                    else
                    {
                        // False treats a null IS_ANONYMOUS as 0, so null, 0 or 2 pass and only 1
                        // is excluded.
                        this.listExpression.Add(o => (o.IS_ANONYMOUS ?? 0) != 1);
                    }
                }

                if (!String.IsNullOrEmpty(this.KEY_WORD))
                {
                    // Overwrites KEY_WORD on this object with its lowercased, trimmed form, so "
                    // AbC " becomes "abc" for this query and any later one.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();

                    // A row passes if any of CREATOR, MODIFIER, GROUP_CODE, CONTROL_CODE or
                    // CONTROL_NAME contains the keyword after lowercasing.
                    this.listExpression.Add(
                        o =>
                        //Khởi tạo object filter tìm kiếm trong nhiều trường
                            ((
                            //Tìm kiếm dựa vào tên đăng nhập
                            (o.CREATOR.ToLower().Contains(this.KEY_WORD)
                            || o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                            || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD))
                            || (o.CONTROL_CODE.ToLower().Contains(this.KEY_WORD)
                            || o.CONTROL_NAME.ToLower().Contains(this.KEY_WORD)))));
                }

                result.listRalnonoControlExpression.AddRange(listExpression);
                result.OrderField = OrderProcess.GetOrderField<RALNONO_CONTROL>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result.listRalnonoControlExpression.Clear();
                // Replaces every collected predicate with a single ID comparison against
                // FilterBase.NEGATIVE_ID; order values already set before the failure stay on the
                // result.
                result.listRalnonoControlExpression.Add(o => o.ID == RALNONO.Filter.FilterBase.NEGATIVE_ID);
            }
            return result;
        }
    }
}
