/*
 * Turns the criteria set on a module filter into a list of predicate expressions over
 * RALNONO_MODULE and stores them, with ordering settings, in a RalnonoModuleSO. Query checks each
 * filter property in turn and adds one expression for each criterion that has a value. Once all
 * checks finish, it copies the list and resolves the order field and direction through an
 * OrderProcessorBase. If anything throws, the partial list is replaced by a single fallback
 * condition.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.MANAGER.Core.RalnonoModule.Get
{
    public class RalnonoModuleFilterQuery : RALNONO.Filter.RalnonoModuleFilter
    {
        /// <summary>
        /// Predicates collected by Query; the constructor creates it empty and Query only appends
        /// to it.
        /// </summary>
        protected List<System.Linq.Expressions.Expression<Func<RALNONO_MODULE, bool>>> listExpression;
        protected OrderProcessorBase OrderProcess;

        public RalnonoModuleFilterQuery()
        {
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<RALNONO_MODULE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Every lambda below captures this, so filter values are read when the expression is
        /// evaluated, not when it is added.
        /// </summary>
        internal RalnonoModuleSO Query()
        {
            RalnonoModuleSO result = new RalnonoModuleSO();
            try
            {
                if (this.ID.HasValue)
                    this.listExpression.Add(o => o.ID == this.ID.Value);

                if (this.IS_ACTIVE.HasValue)
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);

                // The _FROM/_TO bounds are inclusive (>=, <=), while __GREATER and __LESS are
                // strict; setting both kinds on one field adds both predicates.
                if (this.CREATE_TIME_FROM.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);

                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME.Value > this.CREATE_TIME_FROM__GREATER.Value);

                if (this.CREATE_TIME_TO.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);

                if (this.CREATE_TIME_TO__LESS.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME.Value < this.CREATE_TIME_TO__LESS.Value);

                if (this.MODIFY_TIME_FROM.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);

                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value > this.MODIFY_TIME_FROM__GREATER.Value);

                if (this.MODIFY_TIME_TO.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);

                if (this.MODIFY_TIME_TO__LESS.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value < this.MODIFY_TIME_TO__LESS.Value);

                // Null and empty strings both count as unset, so an empty CREATOR cannot be used
                // to match blank creators.
                if (!String.IsNullOrEmpty(this.CREATOR))
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);

                if (!String.IsNullOrEmpty(this.MODIFIER))
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);

                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);

                // An empty IDs list is ignored, the same as null, so it adds no condition rather
                // than one that matches no ID.
                if (this.IDs != null && this.IDs.Count > 0)
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));

                // A leaf module has a non-empty MODULE_LINK; IsLeaf = false keeps only rows whose
                // link is null or empty.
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
                // A null PARENT_ID counts as 0, so IsParent = true keeps rows with PARENT_ID null
                // or 0, and false keeps rows with PARENT_ID 5, for example.
                if (this.IsParent.HasValue)
                {
                    if (this.IsParent.Value)
                    {
                        this.listExpression.Add(o => (o.PARENT_ID ?? 0) == 0);
                    }
                    else
                    {
                        this.listExpression.Add(o => (o.PARENT_ID ?? 0) > 0);
                    }
                }

                if (this.APPLICATION_ID.HasValue)
                    this.listExpression.Add(o => o.APPLICATION_ID == this.APPLICATION_ID.Value);

                if (!String.IsNullOrEmpty(this.MODULE_LINK))
                    this.listExpression.Add(o => o.MODULE_LINK == this.MODULE_LINK);

                if (!string.IsNullOrEmpty(this.KEY_WORD))
                {
                    // The keyword is trimmed and lower-cased on the filter itself, so " Menu "
                    // becomes "menu" and stays that way after Query returns.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    // Each column is lower-cased before Contains so that, together with the
                    // lowered keyword, matching ignores case; a row matches if any one of the six
                    // columns contains it.
                    this.listExpression.Add(o => o.CREATOR.ToLower().Contains(this.KEY_WORD) || o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.MODULE_LINK.ToLower().Contains(this.KEY_WORD)
                        || o.MODULE_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.ICON_LINK.ToLower().Contains(this.KEY_WORD));
                }

                // Ordering is resolved only after every predicate has been built.
                result.listRalnonoModuleExpression.AddRange(this.listExpression);
                result.OrderField = this.OrderProcess.GetOrderField<RALNONO_MODULE>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                // On any exception the partial predicates are discarded and a single ID ==
                // NEGATIVE_ID condition is returned in their place.
                LogSystem.Error(ex);
                result.listRalnonoModuleExpression.Clear();
                result.listRalnonoModuleExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
