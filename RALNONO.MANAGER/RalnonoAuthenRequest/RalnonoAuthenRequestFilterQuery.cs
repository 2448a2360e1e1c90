/*
 * Turns the search settings inherited from the filter base class into LINQ predicates over
 * RALNONO_AUTHEN_REQUEST rows, and passes them to a staging object together with the ordering
 * field and direction. Each setting that has a value adds one predicate. Null values, and null or
 * empty strings, add nothing. Query appends to the instance list, so calling it twice on one
 * object adds the same predicates again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.MANAGER.RalnonoAuthenRequest
{
    public class RalnonoAuthenRequestFilterQuery : RALNONO.Filter.RalnonoAuthenRequestFilter
    {
        /// <summary>
        /// Collects the predicates built by Query. The constructor creates it empty, and Query then
        /// copies its contents into the result.
        /// </summary>
        internal List<System.Linq.Expressions.Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_AUTHEN_REQUEST, bool>>> listRalnonoAuthenRequestExpression;

        public RalnonoAuthenRequestFilterQuery()
        {
            this.listRalnonoAuthenRequestExpression = new List<System.Linq.Expressions.Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_AUTHEN_REQUEST, bool>>>();
        }

        internal RALNONO.DAO.StagingObject.RalnonoAuthenRequestSO Query()
        {
            RALNONO.DAO.StagingObject.RalnonoAuthenRequestSO result = new RALNONO.DAO.StagingObject.RalnonoAuthenRequestSO();
            try
            {
                if (this.ID != null)
                {
                    listRalnonoAuthenRequestExpression.Add(o => o.ID == this.ID.Value);
                }

                if (this.IDs != null)
                {
                    // An IDs list that exists but is empty still adds this predicate, and Contains
                    // on an empty list matches no row.
                    listRalnonoAuthenRequestExpression.Add(o => this.IDs.Contains(o.ID));
                }

                if (this.IS_ACTIVE != null)
                {
                    listRalnonoAuthenRequestExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }

                if (this.CREATE_TIME_FROM != null)
                {
                    // The FROM and TO bounds are both inclusive. For example, CREATE_TIME_FROM=100
                    // and CREATE_TIME_TO=200 keep the rows from 100 through 200.
                    listRalnonoAuthenRequestExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_TO != null)
                {
                    listRalnonoAuthenRequestExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_FROM != null)
                {
                    listRalnonoAuthenRequestExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_TO != null)
                {
                    listRalnonoAuthenRequestExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                }
                // An empty string is treated the same as null here, so it cannot be used to search
                // for rows whose CREATOR is empty.
                if (!string.IsNullOrEmpty(this.CREATOR))
                {
                    listRalnonoAuthenRequestExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!string.IsNullOrEmpty(this.MODIFIER))
                {
                    listRalnonoAuthenRequestExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }
                if (!string.IsNullOrEmpty(this.GROUP_CODE))
                {
                    listRalnonoAuthenRequestExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }

                if (!string.IsNullOrEmpty(this.AUTHENTICATION_CODE))
                {
                    listRalnonoAuthenRequestExpression.Add(o => o.AUTHENTICATION_CODE == this.AUTHENTICATION_CODE);
                }

                if (!string.IsNullOrEmpty(this.AUTHOR_SYSTEM_CODE))
                {
                    // AUTHOR_SYSTEM_CODE is compared with the TDL_AUTHOR_SYSTEM_CODE column, not
                    // with a column of the same name.
                    listRalnonoAuthenRequestExpression.Add(o => o.TDL_AUTHOR_SYSTEM_CODE == this.AUTHOR_SYSTEM_CODE);
                }

                if (this.IS_ISSUED_TOKEN != null)
                {
                    // When true, only rows whose flag equals 1 are kept. When false, every other
                    // row is kept, including a null flag or values such as 0 or 2.
                    if (this.IS_ISSUED_TOKEN == true)
                    {
                        listRalnonoAuthenRequestExpression.Add(o => o.IS_ISSUED_TOKEN == 1);
                    }
                    else
                    {
                        listRalnonoAuthenRequestExpression.Add(o => o.IS_ISSUED_TOKEN == null || o.IS_ISSUED_TOKEN != 1);
                    }
                }

                // Copies the predicates into the result, and ORDER_FIELD and ORDER_DIRECTION are
                // passed on unchanged.
                result.listRalnonoAuthenRequestExpression.AddRange(listRalnonoAuthenRequestExpression);
                result.OrderField = this.ORDER_FIELD;
                result.OrderDirection = this.ORDER_DIRECTION;
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // The list is cleared first so that a partly built set of predicates is never
                // used. Afterwards the only condition left is ID equal to FilterBase.NEGATIVE_ID.
                result.listRalnonoAuthenRequestExpression.Clear();
                result.listRalnonoAuthenRequestExpression.Add(o => o.ID == RALNONO.Filter.FilterBase.NEGATIVE_ID);
            }
            return result;
        }
    }
}
