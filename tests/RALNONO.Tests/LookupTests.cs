/*
 * Checks the read side of the business objects through each one's generic Get, passing the filter
 * query or key a route would pass, for controls, roles, role users, users, applications and role
 * bases. Rows go in through the DAOs, or through Insert with SQL for tables the tests seed without
 * a DAO call, each marked with a per-instance prefix. Three tests seed nothing: one checks the bug
 * code for a wrong filter type, one the sort defaults of a filter query, and one the module-tree
 * conditions applied in memory.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Core.RalnonoApplication;
using RALNONO.MANAGER.Core.RalnonoControl;
using RALNONO.MANAGER.Core.RalnonoControl.Get;
using RALNONO.MANAGER.Core.RalnonoModule.Get;
using RALNONO.MANAGER.Core.RalnonoRole;
using RALNONO.MANAGER.Core.RalnonoRole.Get;
using RALNONO.MANAGER.Core.RalnonoRole.RoleBase.Get;
using RALNONO.MANAGER.Core.RalnonoRoleBase;
using RALNONO.MANAGER.Core.RalnonoRoleUser;
using RALNONO.MANAGER.Core.RalnonoRoleUser.Get;
using RALNONO.MANAGER.Core.RalnonoUser;
using RALNONO.SDO;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.Linq;
using Xunit;

namespace RALNONO.Tests
{
    /// <summary>
    /// The lookups, called on the business objects as the routes call them.
    /// </summary>
    public class LookupTests
    {
        /// <summary>
        /// A fresh prefix per instance keeps each test's codes apart in the shared database.
        /// </summary>
        private readonly string prefix = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);

        [X64Fact]
        public void AControlListKeepsTheRowsItsFilterMatchesInTheOrderAsked()
        {
            TestDatabase.Make();
            Assert.True(new RALNONO.DAO.RalnonoControl.RalnonoControlDAO().CreateList(new List<RALNONO_CONTROL>
            {
                new RALNONO_CONTROL { CONTROL_CODE = prefix + "B" },
                new RALNONO_CONTROL { CONTROL_CODE = prefix + "X", IS_ANONYMOUS = 1 },
                new RALNONO_CONTROL { CONTROL_CODE = prefix + "A", IS_ANONYMOUS = 0 },
                new RALNONO_CONTROL { CONTROL_CODE = prefix + "L", IS_ACTIVE = 0 },
                new RALNONO_CONTROL { CONTROL_CODE = "other" + prefix },
            }));

            // The keyword is padded and uppercased, while the prefix's hex letters are lowercase,
            // yet it still matches. So the filter trims, ignores case and matches anywhere, which
            // is why "other"+prefix is kept. IsAnonymous false keeps A (0) and B (unset) and drops
            // X (1), and IS_ACTIVE 1 drops L. The lowercase field and direction are accepted: the
            // result is A, B, then "other…", in ascending code order.
            RalnonoControlFilterQuery filter = new RalnonoControlFilterQuery { KEY_WORD = " " + prefix.ToUpper() + " ", IsAnonymous = false, IS_ACTIVE = 1, ORDER_FIELD = "control_code", ORDER_DIRECTION = "asc" };
            List<RALNONO_CONTROL> controls = new RalnonoControlBO().Get<List<RALNONO_CONTROL>>(filter);

            Assert.Equal(new[] { prefix + "A", prefix + "B", "other" + prefix }, controls.Select(o => o.CONTROL_CODE));
        }

        [X64Fact]
        public void TheRoleListOfAnApplicationHoldsOnlyTheRolesItIsGiven()
        {
            TestDatabase.Make();
            // The roles are created as codes 3, 2 and 1, so roles[0] and roles[2] are codes 3 and
            // 1. Only those two are linked to the application, and code 2 is left out.
            List<RALNONO_ROLE> roles = new List<RALNONO_ROLE> { new RALNONO_ROLE { ROLE_CODE = prefix + "3" }, new RALNONO_ROLE { ROLE_CODE = prefix + "2" }, new RALNONO_ROLE { ROLE_CODE = prefix + "1" } };
            Assert.True(new RALNONO.DAO.RalnonoRole.RalnonoRoleDAO().CreateList(roles));
            RALNONO_APPLICATION application = new RALNONO_APPLICATION { APPLICATION_CODE = prefix + "APP" };
            RALNONO_APPLICATION empty = new RALNONO_APPLICATION { APPLICATION_CODE = prefix + "EMPTY" };
            Assert.True(new RALNONO.DAO.RalnonoApplication.RalnonoApplicationDAO().CreateList(new List<RALNONO_APPLICATION> { application, empty }));
            Assert.True(new RALNONO.DAO.RalnonoApplicationRole.RalnonoApplicationRoleDAO().CreateList(new List<RALNONO_APPLICATION_ROLE>
            {
                new RALNONO_APPLICATION_ROLE { APPLICATION_ID = application.ID, ROLE_ID = roles[0].ID },
                new RALNONO_APPLICATION_ROLE { APPLICATION_ID = application.ID, ROLE_ID = roles[2].ID },
            }));

            RalnonoRoleBO bo = new RalnonoRoleBO();
            List<RALNONO_ROLE> ofApplication = bo.Get<List<RALNONO_ROLE>>(new RalnonoRoleFilterQuery { APPLICATION_ID = application.ID, ORDER_FIELD = "ROLE_CODE", ORDER_DIRECTION = "ASC" });
            // An application with no linked roles must give an empty list, not every role.
            List<RALNONO_ROLE> ofEmpty = bo.Get<List<RALNONO_ROLE>>(new RalnonoRoleFilterQuery { APPLICATION_ID = empty.ID });

            Assert.Equal(new[] { prefix + "1", prefix + "3" }, ofApplication.Select(o => o.ROLE_CODE));
            Assert.Empty(ofEmpty);
        }

        [X64Fact]
        public void TheRoleUserTreeGivesEveryMatchingRoleWithItsUserOrNone()
        {
            TestDatabase.Make();
            List<RALNONO_ROLE> roles = new List<RALNONO_ROLE> { new RALNONO_ROLE { ROLE_CODE = prefix + "ADMIN", ROLE_NAME = "Admin" }, new RALNONO_ROLE { ROLE_CODE = prefix + "GUEST", ROLE_NAME = "Guest" } };
            Assert.True(new RALNONO.DAO.RalnonoRole.RalnonoRoleDAO().CreateList(roles));
            // The user and the role-user link go in through Insert, and only the ADMIN role gets
            // the user.
            long user = Insert("RALNONO_USER", "LOGINNAME,USERNAME,IS_ACTIVE", prefix + "u", "User " + prefix, 1);
            Insert("RALNONO_ROLE_USER", "ROLE_ID,USER_ID,IS_ACTIVE", roles[0].ID, user, 1);

            // Each role matching the keyword appears once. ADMIN carries its user's ID, login name
            // and user name, and GUEST appears with null user fields.
            List<RalnonoRoleUserSDO> tree = new RalnonoRoleUserBO().Get<List<RalnonoRoleUserSDO>>(new RalnonoRoleUserViewFilterQuery { KEY_WORD = prefix });

            Assert.Equal(2, tree.Count);
            RalnonoRoleUserSDO admin = tree.Single(o => o.ROLE_ID == roles[0].ID);
            Assert.Equal(new object[] { prefix + "ADMIN", "Admin", user, prefix + "u", "User " + prefix }, new object[] { admin.ROLE_CODE, admin.ROLE_NAME, admin.USER_ID, admin.LOGINNAME, admin.USERNAME });
            RalnonoRoleUserSDO guest = tree.Single(o => o.ROLE_ID == roles[1].ID);
            Assert.Equal(prefix + "GUEST", guest.ROLE_CODE);
            Assert.Null(guest.USER_ID);
            Assert.Null(guest.LOGINNAME);
        }

        [X64Fact]
        public void AUserIsFoundByLoginNameAndAnApplicationByCode()
        {
            TestDatabase.Make();
            long user = Insert("RALNONO_USER", "LOGINNAME,IS_ACTIVE", prefix + "login", 1);
            Insert("RALNONO_USER", "LOGINNAME,IS_ACTIVE", prefix + "other", 1);
            RALNONO_APPLICATION application = new RALNONO_APPLICATION { APPLICATION_CODE = prefix + "APP" };
            Assert.True(new RALNONO.DAO.RalnonoApplication.RalnonoApplicationDAO().CreateList(new List<RALNONO_APPLICATION> { application, new RALNONO_APPLICATION { APPLICATION_CODE = prefix + "APP2" } }));

            RalnonoUserBO users = new RalnonoUserBO();
            RalnonoApplicationBO applications = new RalnonoApplicationBO();
            // A string key looks up users by LOGINNAME and applications by APPLICATION_CODE, and a
            // miss gives null. APP is a prefix of APP2, yet the lookup gives the APP row.
            Assert.Equal(user, users.Get<RALNONO_USER>(prefix + "login").ID);
            Assert.Null(users.Get<RALNONO_USER>(prefix + "nobody"));
            Assert.Equal(application.ID, applications.Get<RALNONO_APPLICATION>(prefix + "APP").ID);
            Assert.Null(applications.Get<RALNONO_APPLICATION>(prefix + "NONE"));
        }

        [X64Fact]
        public void ARoleIsFoundByItsId()
        {
            TestDatabase.Make();
            RALNONO_ROLE role = new RALNONO_ROLE { ROLE_CODE = prefix + "R", ROLE_NAME = "Role " + prefix };
            Assert.True(new RALNONO.DAO.RalnonoRole.RalnonoRoleDAO().CreateList(new List<RALNONO_ROLE> { new RALNONO_ROLE { ROLE_CODE = prefix + "Q" }, role }));

            RalnonoRoleBO bo = new RalnonoRoleBO();
            // A long key looks up the role by ID. An ID one million higher gives null and adds no
            // bug code, so a miss is not an error.
            RALNONO_ROLE found = bo.Get<RALNONO_ROLE>(role.ID);

            Assert.Equal(new object[] { role.ID, prefix + "R", "Role " + prefix }, new object[] { found.ID, found.ROLE_CODE, found.ROLE_NAME });
            Assert.Null(bo.Get<RALNONO_ROLE>(role.ID + 1000000));
            Assert.Empty(bo.param.BugCodes);
        }

        [Fact]
        public void AFilterOfTheWrongTypeGetsTheFactoryBugCodeAndNoData()
        {
            RalnonoRoleBO roles = new RalnonoRoleBO();
            RalnonoUserBO users = new RalnonoUserBO();

            // The role object gets a RalnonoRoleFilter instead of its filter query, and the user
            // object gets a long key. Neither call is accepted: each gives null and records
            // "BehaviorFactory" as a bug code, not an exception.
            Assert.Null(roles.Get<List<RALNONO_ROLE>>(new RALNONO.Filter.RalnonoRoleFilter()));
            Assert.Null(users.Get<RALNONO_USER>(1L));

            Assert.Equal(new[] { "BehaviorFactory" }, roles.param.BugCodes);
            Assert.Equal(new[] { "BehaviorFactory" }, users.param.BugCodes);
            Assert.False(roles.param.HasException);
        }

        [Fact]
        public void AnUnknownSortFieldOrDirectionSortsByModifyTimeNewestFirst()
        {
            // The field is trimmed and uppercased, and the direction uppercased. When both field
            // and direction are unrecognised, or none is given, the sort is MODIFY_TIME DESC.
            RalnonoControlSO asked = new RalnonoControlFilterQuery { ORDER_FIELD = " control_name ", ORDER_DIRECTION = "asc" }.Query();
            RalnonoControlSO unknown = new RalnonoControlFilterQuery { ORDER_FIELD = "NO_SUCH_FIELD", ORDER_DIRECTION = "UP" }.Query();
            RalnonoControlSO none = new RalnonoControlFilterQuery().Query();

            Assert.Equal(new[] { "CONTROL_NAME", "ASC" }, new[] { asked.OrderField, asked.OrderDirection });
            Assert.Equal(new[] { "MODIFY_TIME", "DESC" }, new[] { unknown.OrderField, unknown.OrderDirection });
            Assert.Equal(new[] { "MODIFY_TIME", "DESC" }, new[] { none.OrderField, none.OrderDirection });
        }

        [Fact]
        public void AModuleTreeWithNoNodeKeepsTheTopModulesAndANodeItsChildren()
        {
            List<V_RALNONO_MODULE> modules = new List<V_RALNONO_MODULE> { new V_RALNONO_MODULE { ID = 1 }, new V_RALNONO_MODULE { ID = 2, PARENT_ID = 1 } };
            // Compiles each condition from the query and applies them in turn to the in-memory
            // list. A null node keeps modules with no PARENT_ID (ID 1), and node 1 keeps its
            // children (ID 2).
            Func<long?, IEnumerable<long>> tree = node => new RalnonoModuleViewFilterQuery { IsTree = true, Node = node }.Query()
                .listVRalnonoModuleExpression.Aggregate((IEnumerable<V_RALNONO_MODULE>)modules, (rows, condition) => rows.Where(condition.Compile())).Select(o => o.ID).ToList();

            Assert.Equal(new long[] { 1 }, tree(null));
            Assert.Equal(new long[] { 2 }, tree(1));
        }

        [X64Fact]
        public void TheRoleBaseListKeepsTheUnlockedRowsOfTheRoleAsked()
        {
            TestDatabase.Make();
            List<RALNONO_ROLE> roles = new List<RALNONO_ROLE> { new RALNONO_ROLE { ROLE_CODE = prefix + "1" }, new RALNONO_ROLE { ROLE_CODE = prefix + "2" } };
            Assert.True(new RALNONO.DAO.RalnonoRole.RalnonoRoleDAO().CreateList(roles));
            RALNONO_ROLE_BASE kept = new RALNONO_ROLE_BASE { ROLE_ID = roles[0].ID };
            RALNONO.DAO.RalnonoRoleBase.RalnonoRoleBaseDAO dao = new RALNONO.DAO.RalnonoRoleBase.RalnonoRoleBaseDAO();
            Assert.True(dao.CreateList(new List<RALNONO_ROLE_BASE> { kept, new RALNONO_ROLE_BASE { ROLE_ID = roles[0].ID, IS_ACTIVE = 0 }, new RALNONO_ROLE_BASE { ROLE_ID = roles[1].ID } }));

            // ROLE_ID and IS_ACTIVE 1 together keep only the first row. The empty IDs list does
            // not filter the result down to nothing.
            List<RALNONO_ROLE_BASE> rows = new RalnonoRoleBaseBO().Get<List<RALNONO_ROLE_BASE>>(new RalnonoRoleListBaseFilterQuery { ROLE_ID = roles[0].ID, IS_ACTIVE = 1, IDs = new List<long>() });

            Assert.Equal(kept.ID, Assert.Single(rows).ID);
        }

        /// <summary>
        /// A row the DAO has no Create for, written with parameters; gives its ID.
        /// </summary>
        private static long Insert(string table, string columns, params object[] values)
        {
            // The connection string is the one named "Entities" in the test's configuration.
            using (SQLiteConnection connection = new SQLiteConnection(ConfigurationManager.ConnectionStrings["Entities"].ConnectionString))
            {
                connection.Open();
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    // Table and column names go into the SQL text as given, and the values are
                    // bound as @p0, @p1 and so on. For example, ("RALNONO_USER",
                    // "LOGINNAME,IS_ACTIVE", "x", 1) gives INSERT INTO RALNONO_USER
                    // (LOGINNAME,IS_ACTIVE) VALUES (@p0,@p1); SELECT last_insert_rowid();.
                    command.CommandText = "INSERT INTO " + table + " (" + columns + ") VALUES (" + string.Join(",", values.Select((v, i) => "@p" + i)) + "); SELECT last_insert_rowid();";
                    for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                    // SQLite returns last_insert_rowid as a 64-bit integer, so the cast to long
                    // gives the new row's ID.
                    return (long)command.ExecuteScalar();
                }
            }
        }
    }
}
