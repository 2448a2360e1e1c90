/*
 * Adds to RalnonoRoleAuthorFilterQuery a list of predicates over RALNONO_ROLE_AUTHOR rows, held as
 * expression trees.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.RalnonoRoleAuthor
{
    public partial class RalnonoRoleAuthorFilterQuery
    {
        internal List<System.Linq.Expressions.Expression<Func<RALNONO_ROLE_AUTHOR, bool>>> listRalnonoRoleAuthorExpression;
    }
}
