/*
 * Takes RalnonoRoleDAO through a row's whole life: create, ordered and paged search, lookup by ID
 * and code, update, lock check, soft delete and removal. Each test restricts searches to its own
 * prefixed codes with an expression on the search object.
 */
using Inventec.Core;
using RALNONO.DAO.RalnonoRole;
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using Xunit;

namespace RALNONO.Tests
{
    public class DaoTests
    {
        private readonly RalnonoRoleDAO dao = new RalnonoRoleDAO();
        /// <summary>
        /// A fresh prefix per instance keeps these rows apart from rows other tests leave in the
        /// database.
        /// </summary>
        private readonly string prefix = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);

        [X64Fact]
        public void ARoleGoesInIsFoundPagedUpdatedLockedMarkedDeletedAndRemoved()
        {
            TestDatabase.Make();
            RALNONO_ROLE first = new RALNONO_ROLE { ROLE_CODE = prefix + "A", ROLE_NAME = "A" };
            List<RALNONO_ROLE> others = new List<RALNONO_ROLE> { new RALNONO_ROLE { ROLE_CODE = prefix + "B" }, new RALNONO_ROLE { ROLE_CODE = prefix + "C" } };
            Assert.True(dao.Create(first));
            Assert.True(dao.CreateList(others));

            RalnonoRoleSO search = new RalnonoRoleSO { OrderField = "ROLE_CODE", OrderDirection = "DESC" };
            search.listRalnonoRoleExpression.Add(o => o.ROLE_CODE.StartsWith(prefix));
            // With codes ordered DESC as C, B, A, Start 1 and Limit 1 return only B, the second
            // row. Count is set to 3, the full match count, not the page size.
            CommonParam param = new CommonParam { Start = 1, Limit = 1 };
            RALNONO_ROLE page = Assert.Single(dao.Get(search, param));
            Assert.Equal(prefix + "B", page.ROLE_CODE);
            Assert.Equal(3, param.Count);

            RALNONO_ROLE stored = dao.GetById(first.ID, new RalnonoRoleSO());
            Assert.NotNull(stored.CREATE_TIME);
            Assert.True(dao.IsUnLock(first.ID));
            stored.ROLE_NAME = "A2";
            stored.IS_ACTIVE = 0;
            // CREATE_TIME is cleared before the update, yet afterwards it equals the stored value,
            // so Update keeps it. IS_ACTIVE 0 makes IsUnLock false.
            stored.CREATE_TIME = null;
            Assert.True(dao.Update(stored));
            RALNONO_ROLE updated = dao.GetById(first.ID, new RalnonoRoleSO());
            Assert.Equal("A2", updated.ROLE_NAME);
            Assert.Equal(first.CREATE_TIME, updated.CREATE_TIME);
            Assert.False(dao.IsUnLock(first.ID));

            // Delete only sets IS_DELETE to 1, and the row still reads back. Truncate removes it,
            // after which GetById gives null.
            Assert.True(dao.Delete(updated));
            Assert.Equal((short?)1, dao.GetById(first.ID, new RalnonoRoleSO()).IS_DELETE);
            Assert.True(dao.DeleteList(others));
            Assert.True(dao.Truncate(updated));
            Assert.Null(dao.GetById(first.ID, new RalnonoRoleSO()));
            Assert.True(dao.TruncateList(others));
            Assert.Empty(dao.Get(search, new CommonParam()));
        }

        [X64Fact]
        public void ExistsCodeSkipsADeletedRowAndGetByCodeFindsEach()
        {
            TestDatabase.Make();
            RALNONO_ROLE live = new RALNONO_ROLE { ROLE_CODE = prefix + "L" };
            RALNONO_ROLE deleted = new RALNONO_ROLE { ROLE_CODE = prefix + "D" };
            Assert.True(dao.CreateList(new List<RALNONO_ROLE> { live, deleted }));
            Assert.True(dao.Delete(deleted));

            Assert.True(dao.ExistsCode(live.ROLE_CODE, null));
            // Passing the row's own ID makes ExistsCode skip that row, and a row with IS_DELETE 1
            // is not counted. GetByCode still finds the deleted row.
            Assert.False(dao.ExistsCode(live.ROLE_CODE, live.ID));
            Assert.False(dao.ExistsCode(deleted.ROLE_CODE, null));
            Assert.Equal(live.ID, dao.GetByCode(live.ROLE_CODE, new RalnonoRoleSO()).ID);
            Assert.Equal((short?)1, dao.GetByCode(deleted.ROLE_CODE, new RalnonoRoleSO()).IS_DELETE);
        }
    }
}
