/*
 * Turns the filter values set on this object into a staging object for the data layer. Query
 * checks each filter field, and for each one that holds a value it adds a predicate on
 * RALNONO_ROLE_AUTHOR to the instance's expression list. That list is then copied into a new
 * RalnonoRoleAuthorSO along with the sort field and direction. The constructor must run first,
 * since it creates the list that Query appends to.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.Filter;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.MANAGER.RalnonoRoleAuthor
{
    /// <summary>
    /// Lop thuc hien truy van du lieu theo yeu cau loc cua nguoi dung
    /// </summary>
    public partial class RalnonoRoleAuthorFilterQuery : RALNONO.Filter.RalnonoRoleAuthorFilter
    {
        public RalnonoRoleAuthorFilterQuery()
            : base()
        {
            // Starts with no predicates, so a filter with every field left unset gives a staging
            // object with no conditions.
            this.listRalnonoRoleAuthorExpression = new List<System.Linq.Expressions.Expression<Func<RALNONO_ROLE_AUTHOR, bool>>>();
        }

        internal DAO.StagingObject.RalnonoRoleAuthorSO Query()
        {
            DAO.StagingObject.RalnonoRoleAuthorSO result = new DAO.StagingObject.RalnonoRoleAuthorSO();
            try
            {
                        // Each check below skips unset values, so only supplied filters add
                        // conditions. The lambdas read these fields through this, so the values
                        // are taken when the expression is evaluated, not at this point.
                        if (this.ID != null)
            {
            	        listRalnonoRoleAuthorExpression.Add(o => o.ID == this.ID.Value);
            }

        if (this.IDs != null)
            {
            	        // A non-null but empty IDs collection still adds this predicate, and
            	        // Contains on an empty collection is false for every row.
            	        listRalnonoRoleAuthorExpression.Add(o =>  this.IDs.Contains(o.ID) );
            }

        if (this.IS_ACTIVE != null)
            {
            	        listRalnonoRoleAuthorExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
            }

        if (this.CREATE_TIME_FROM != null)
            {
            	        listRalnonoRoleAuthorExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
            }

        if (this.CREATE_TIME_TO != null)
            {
            	        listRalnonoRoleAuthorExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
            }

        if (this.MODIFY_TIME_FROM != null)
            {
            	        listRalnonoRoleAuthorExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
            }

        if (this.MODIFY_TIME_TO != null)
            {
            	        listRalnonoRoleAuthorExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
            }

        // Empty strings are treated like null, so CREATOR, MODIFIER and GROUP_CODE can never
        // filter for an empty value.
        if (!string.IsNullOrEmpty(this.CREATOR))
            {
            	listRalnonoRoleAuthorExpression.Add(o => o.CREATOR == this.CREATOR);
            }

        if (!string.IsNullOrEmpty(this.MODIFIER))
            {
            	listRalnonoRoleAuthorExpression.Add(o => o.MODIFIER == this.MODIFIER);
            }

        if (!string.IsNullOrEmpty(this.GROUP_CODE))
            {
            	listRalnonoRoleAuthorExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
            }

        if (this.ROLE_ID != null)
            {
            	        listRalnonoRoleAuthorExpression.Add(o => o.ROLE_ID == this.ROLE_ID.Value);
            }

        if (this.AUTHOR_SYSTEM_ID != null)
            {
            	        listRalnonoRoleAuthorExpression.Add(o => o.AUTHOR_SYSTEM_ID == this.AUTHOR_SYSTEM_ID.Value);
            }

                    result.listRalnonoRoleAuthorExpression.AddRange(this.listRalnonoRoleAuthorExpression);
                    result.OrderField = this.ORDER_FIELD;
                    result.OrderDirection = this.ORDER_DIRECTION;
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // On any failure, the partly built conditions are dropped and replaced by a single
                // comparison with NEGATIVE_ID. The caller then gets that one fixed condition
                // instead of a half-applied filter.
                result.listRalnonoRoleAuthorExpression.Clear();
                result.listRalnonoRoleAuthorExpression.Add(o => o.ID == NEGATIVE_ID);
            }

            return result;
        }
    }
}
