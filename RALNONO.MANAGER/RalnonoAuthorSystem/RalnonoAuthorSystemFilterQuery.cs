/*
 * Translates the filter values inherited from the base filter into LINQ predicate expressions over
 * RALNONO_AUTHOR_SYSTEM rows and packages them in a staging object. Query checks each filter
 * property and adds one predicate for every property that is set. It then copies the predicates
 * and the ordering settings into the staging object. If anything throws, the error is logged and
 * the staging object carries a single predicate on NEGATIVE_ID instead.
 */
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.RalnonoAuthorSystem
{
    /// <summary>
    /// Filter các entity gửi xuống từ client
    /// </summary>
    public class RalnonoAuthorSystemFilterQuery : RALNONO.Filter.RalnonoAuthorSystemFilter
    {
        /// <summary>
        /// Filled by Query. The list lives on the instance, so each call to Query appends to
        /// whatever earlier calls added.
        /// </summary>
        internal List<System.Linq.Expressions.Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM, bool>>> listRalnonoAuthorSystemExpression;

        public RalnonoAuthorSystemFilterQuery()
            : base()
        {
            this.listRalnonoAuthorSystemExpression = new List<System.Linq.Expressions.Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM, bool>>>();
        }

        internal RALNONO.DAO.StagingObject.RalnonoAuthorSystemSO Query()
        {
            var outPut = new RALNONO.DAO.StagingObject.RalnonoAuthorSystemSO();
            try
            {
                // A null value, or a null or empty string, adds no predicate. A value such as ID =
                // 5 adds o.ID == 5.
                if (this.ID.HasValue)
                    listRalnonoAuthorSystemExpression.Add(o => o.ID == ID.Value);
                // A non-null but empty IDs list still adds a Contains predicate, and no row
                // satisfies it.
                if (this.IDs != null)
                    listRalnonoAuthorSystemExpression.Add(o => this.IDs.Contains(o.ID));
                if (this.IS_ACTIVE.HasValue)
                    listRalnonoAuthorSystemExpression.Add(o => o.IS_ACTIVE == IS_ACTIVE.Value);
                if (this.CREATE_TIME_FROM.HasValue)
                    listRalnonoAuthorSystemExpression.Add(o => o.CREATE_TIME >= CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_TO.HasValue)
                    listRalnonoAuthorSystemExpression.Add(o => o.CREATE_TIME <= CREATE_TIME_TO.Value);
                if (this.MODIFY_TIME_FROM.HasValue)
                    listRalnonoAuthorSystemExpression.Add(o => o.MODIFY_TIME >= MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_TO.HasValue)
                    listRalnonoAuthorSystemExpression.Add(o => o.MODIFY_TIME <= MODIFY_TIME_TO.Value);
                if (!String.IsNullOrEmpty(this.CREATOR))
                    listRalnonoAuthorSystemExpression.Add(o => o.CREATOR == CREATOR);
                if (!String.IsNullOrEmpty(this.MODIFIER))
                    listRalnonoAuthorSystemExpression.Add(o => o.MODIFIER == MODIFIER);
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                    listRalnonoAuthorSystemExpression.Add(o => o.GROUP_CODE == GROUP_CODE);
                if (!String.IsNullOrEmpty(this.AUTHOR_SYSTEM_CODE))
                    listRalnonoAuthorSystemExpression.Add(o => o.AUTHOR_SYSTEM_CODE == this.AUTHOR_SYSTEM_CODE);

                // The staging object receives the predicates collected so far, including any from
                // earlier calls.
                outPut.listRalnonoAuthorSystemExpression.AddRange(listRalnonoAuthorSystemExpression);
                outPut.OrderField = this.ORDER_FIELD;
                outPut.OrderDirection = this.ORDER_DIRECTION;

            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // The predicates are cleared first so that only the NEGATIVE_ID predicate remains.
                outPut.listRalnonoAuthorSystemExpression.Clear();
                outPut.listRalnonoAuthorSystemExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return outPut;

        }
    }
}
