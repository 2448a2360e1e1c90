/*
 * Turns the filter values inherited from RalnonoUserFilter into a staging object for RALNONO_USER
 * lookups. Query adds one predicate for each filter value that is set, then copies the predicates
 * into a RalnonoUserSO along with the order field and direction resolved by OrderProcessorBase.
 * Values that are not set (null, or empty strings and lists) add no predicate, so those columns
 * are left unconstrained. If any step throws, the error is logged and the predicate list is
 * replaced by a single condition on NEGATIVE_ID.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using RALNONO.Filter;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.MANAGER.Core.RalnonoUser.Get
{
    public class RalnonoUserFilterQuery : RalnonoUserFilter
    {
        /// <summary>
        /// Holds the predicates built by Query; the list is created once in the constructor and
        /// Query only appends to it.
        /// </summary>
        protected List<System.Linq.Expressions.Expression<Func<RALNONO_USER, bool>>> listExpression;
        protected RALNONO.MANAGER.Base.OrderProcessorBase OrderProcess;

        public RalnonoUserFilterQuery()
            : base()
        {
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<RALNONO_USER, bool>>>();
            this.OrderProcess = new  RALNONO.MANAGER.Base.OrderProcessorBase();
        }

        internal RalnonoUserSO Query()
        {
            RalnonoUserSO result = new RalnonoUserSO();
            try
            {
                // Each lambda captures this, so the filter values are read when the expression is
                // evaluated later, not at the moment it is added here.
                if (this.ID.HasValue)
                    listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE.HasValue)
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                if (this.CREATE_TIME_FROM.HasValue)
                    listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_TO.HasValue)
                    listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                if (this.MODIFY_TIME_FROM.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_TO.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                if (!String.IsNullOrEmpty(this.CREATOR))
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                if (!String.IsNullOrEmpty(this.MODIFIER))
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);

                if (this.IDs != null && this.IDs.Count > 0)
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                if (this.LOGINNAMEs != null && this.LOGINNAMEs.Count > 0)
                    listExpression.Add(o => this.LOGINNAMEs.Contains(o.LOGINNAME));
                if (this.LOGINNAME__OR__SUB_LOGINNAMEs != null && this.LOGINNAME__OR__SUB_LOGINNAMEs.Count > 0)
                    listExpression.Add(o => this.LOGINNAME__OR__SUB_LOGINNAMEs.Contains(o.LOGINNAME));

                // Both sides are lowercased, so these matches ignore case; for example LOGINNAME
                // "Admin" matches a stored "ADMIN".
                if (!String.IsNullOrEmpty(this.LOGINNAME))
                    listExpression.Add(o => o.LOGINNAME.ToLower() == this.LOGINNAME.ToLower());
                if (!String.IsNullOrEmpty(this.LOGINNAME__OR__SUB_LOGINNAME))
                    listExpression.Add(o => o.LOGINNAME.ToLower() == this.LOGINNAME__OR__SUB_LOGINNAME.ToLower());
                if (!String.IsNullOrEmpty(this.EMAIL))
                    listExpression.Add(o => o.EMAIL.ToLower() == this.EMAIL.ToLower());

                if (!String.IsNullOrEmpty(this.KEY_WORD))
                {
                    // The keyword is normalised in place before it is captured. For example, "
                    // Abc " becomes "abc" and is searched as a substring of the lowercased login
                    // name, user name, email and mobile.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    listExpression.Add(o => o.LOGINNAME.ToLower().Contains(this.KEY_WORD) || o.USERNAME.ToLower().Contains(this.KEY_WORD) || o.EMAIL.ToLower().Contains(this.KEY_WORD) || o.MOBILE.ToLower().Contains(this.KEY_WORD));
                }
                //Kiểm tra người liên quan
                if (!String.IsNullOrEmpty(this.CN_WORD))
                {
                    // Uses the same normalisation as KEY_WORD, but only the login name and user
                    // name are searched.
                    this.CN_WORD = this.CN_WORD.ToLower().Trim();
                    listExpression.Add(o => o.LOGINNAME.ToLower().Contains(this.CN_WORD) || o.USERNAME.ToLower().Contains(this.CN_WORD));
                }

                result.listRalnonoUserExpression.AddRange(this.listExpression);
                // Ordering is resolved from ORDER_FIELD and ORDER_DIRECTION through
                // OrderProcessorBase, with RALNONO_USER given as the entity type.
                result.OrderField = OrderProcess.GetOrderField<RALNONO_USER>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first drops any predicates already copied before the failure, so the
                // result carries only the NEGATIVE_ID condition instead of a partial filter.
                result.listRalnonoUserExpression.Clear();
                result.listRalnonoUserExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
