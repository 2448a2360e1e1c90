/*
 * Turns the filter fields that are set into a list of LINQ predicates over V_RALNONO_MODULE and
 * hands them, with a resolved order field and direction, to a RalnonoModuleSO. Query adds one
 * predicate per populated field, and unset fields (null, empty string or empty ID list) add
 * nothing. Ordering is resolved through OrderProcessorBase after all predicates are built. If any
 * step throws, the error is logged and the predicate list is replaced by a single condition on ID
 * equal to NEGATIVE_ID.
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

namespace RALNONO.MANAGER.Core.RalnonoModule.Get
{
    public class RalnonoModuleViewFilterQuery : RalnonoModuleViewFilter
    {
        /// <summary>
        /// Holds the predicates built by Query. Query appends to this list without clearing it, so
        /// a second call on the same instance adds its predicates after those left by the first.
        /// </summary>
        protected List<Expression<Func<V_RALNONO_MODULE, bool>>> listExpression;
        protected OrderProcessorBase OrderProcess;

        public RalnonoModuleViewFilterQuery()
        {
            this.listExpression = new List<Expression<Func<V_RALNONO_MODULE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Builds the staging object from the current filter values. The lambdas capture this, so
        /// the filter fields are read when the expressions are evaluated, not when they are added.
        /// </summary>
        internal RalnonoModuleSO Query()
        {
            RalnonoModuleSO result = new RalnonoModuleSO();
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
                    // Inclusive and exclusive bounds are independent, and both apply when both are
                    // set; for example, FROM = 10 and FROM__GREATER = 10 together leave only
                    // CREATE_TIME > 10.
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

                // An empty string counts as unset, so this filter cannot select rows whose CREATOR
                // is empty.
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

                // An empty IDs list adds no condition, so it widens the result instead of matching
                // nothing.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                if (this.APPLICATION_ID.HasValue)
                {
                    this.listExpression.Add(o => o.APPLICATION_ID == this.APPLICATION_ID.Value);
                }

                // IsLeaf is derived from whether MODULE_LINK has text; it is separate from the
                // IS_LEAF column comparison further down, and both can apply at once.
                if (this.IsLeaf.HasValue)
                {
                    if (this.IsLeaf.Value)
                    {
                        this.listExpression.Add(o => !String.IsNullOrEmpty(o.MODULE_LINK));
                    }
                    else
                    {
                        this.listExpression.Add(o => String.IsNullOrEmpty(o.MODULE_LINK));
                    }
                }

                if (this.IsParent.HasValue)
                {
                    if (this.IsParent.Value)
                    {
                        // A null PARENT_ID is treated as 0, so IsParent = true keeps rows with a
                        // null or 0 parent, and false keeps only rows whose parent is greater than
                        // 0.
                        this.listExpression.Add(o => (o.PARENT_ID ?? 0) == 0);
                    }
                    else
                    {
                        this.listExpression.Add(o => (o.PARENT_ID ?? 0) > 0);
                    }
                }

                if (this.IsAnonymous.HasValue)
                {
                    if (this.IsAnonymous.Value)
                    {
                        this.listExpression.Add(o => o.IS_ANONYMOUS == 1);
                    }
                    else
                    {
                        // The false branch keeps rows where IS_ANONYMOUS is null or any value
                        // other than 1.
                        this.listExpression.Add(o => (o.IS_ANONYMOUS ?? 0) != 1);
                    }
                }

                // Unlike the flags above, IS_LEAF and IS_VISIBLE are compared to the column as
                // they are, without reading .Value.
                if (this.IS_LEAF != null)
                {
                    this.listExpression.Add(o => o.IS_LEAF == this.IS_LEAF);
                }

                if (this.IS_VISIBLE != null)
                {
                    this.listExpression.Add(o => o.IS_VISIBLE == this.IS_VISIBLE);
                }

                if (!String.IsNullOrEmpty(this.APPLICATION_CODE))
                {
                    this.listExpression.Add(o => o.APPLICATION_CODE == this.APPLICATION_CODE);
                }

                if (!String.IsNullOrEmpty(this.MODULE_LINK))
                {
                    this.listExpression.Add(o => o.MODULE_LINK == this.MODULE_LINK);
                }

                if (!string.IsNullOrEmpty(KEY_WORD))
                {
                    // The normalized keyword is written back into the filter's KEY_WORD, so the
                    // filter keeps the lowercased, trimmed text after Query returns.
                    KEY_WORD = KEY_WORD.ToLower().Trim();

                    // A row matches when any one of these columns contains the keyword, with both
                    // sides lowercased, so the search ignores case; for example, "ADM" becomes
                    // "adm" and matches a MODULE_NAME of "Admin".
                    this.listExpression.Add(o => o.CREATOR.ToLower().Contains(KEY_WORD)
                    || o.MODIFIER.ToLower().Contains(KEY_WORD)
                    || o.GROUP_CODE.ToLower().Contains(KEY_WORD)
                    || o.MODULE_LINK.ToLower().Contains(KEY_WORD)
                    || o.MODULE_NAME.ToLower().Contains(KEY_WORD)
                    || o.MODULE_LINK.ToLower().Contains(KEY_WORD)
                    || o.ICON_LINK.ToLower().Contains(KEY_WORD)
                    || o.MODULE_GROUP_NAME.ToLower().Contains(KEY_WORD)
                    || o.MODULE_GROUP_CODE.ToLower().Contains(KEY_WORD)
                    || o.PARENT_NAME.ToLower().Contains(KEY_WORD)
                    || o.APPLICATION_CODE.ToLower().Contains(KEY_WORD)
                    || o.APPLICATION_NAME.ToLower().Contains(KEY_WORD)

                    );
                }

                // Tree mode picks the direct children of Node. A null Node matches only rows whose
                // PARENT_ID is null. Neither branch reads Node.Value, so a null Node is safe.
                if (this.IsTree.HasValue && this.IsTree.Value)
                {
                    this.listExpression.Add(o =>
                        (!o.PARENT_ID.HasValue && !Node.HasValue)
                        ||
                        (o.PARENT_ID.HasValue && o.PARENT_ID == Node)
                    );
                }

                // All conditions are meant to be combined with AND by whoever consumes
                // RalnonoModuleSO.
                result.listVRalnonoModuleExpression.AddRange(this.listExpression);

                // The order field is resolved against V_RALNONO_MODULE's properties, and the
                // direction is resolved separately from ORDER_DIRECTION.
                result.OrderField = this.OrderProcess.GetOrderField<V_RALNONO_MODULE>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing drops any predicates already copied in before the failure, so the
                // result holds only the fallback condition. The instance's listExpression still
                // keeps whatever was added before the exception.
                result.listVRalnonoModuleExpression.Clear();
                result.listVRalnonoModuleExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
