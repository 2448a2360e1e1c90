/*
 * Tests the author-system delete and lock jobs, and the token, role-author and
 * authentication-request filters, by calling the business objects directly. Each test seeds rows
 * straight into the Entities context, calls a job, then reads stored state back through
 * RalnonoAuthorSystemGet. Refusals are checked through the job object's param: a message for a
 * locked row and a NOT_FOUND bug code for an unknown ID. A random prefix per instance keeps each
 * test's codes apart from rows that other tests leave behind.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.LibraryBug;
using RALNONO.LibraryMessage;
using RALNONO.MANAGER.Base;
using RALNONO.MANAGER.RalnonoAuthenRequest;
using RALNONO.MANAGER.RalnonoAuthorSystem;
using RALNONO.MANAGER.RalnonoRoleAuthor;
using RALNONO.MANAGER.RalnonoToken;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace RALNONO.Tests
{
    /// <summary>
    /// Author systems, tokens, role authors and authentication requests through the calls their
    /// routes make. These jobs write none of their rows, so the rows go in through the context.
    /// </summary>
    public class AuthorSystemTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own eight hex digits
        /// from a fresh Guid.
        /// </summary>
        private readonly string prefix = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// SaveChanges fills each generated ID on the passed objects, and the tests use those IDs
        /// afterwards. The context is disposed right after, so nothing it tracks is reused by the
        /// jobs.
        /// </summary>
        private static void Seed<T>(params T[] rows) where T : class
        {
            using (Entities db = new Entities())
            {
                db.Set<T>().AddRange(rows);
                db.SaveChanges();
            }
        }

        private RALNONO_AUTHOR_SYSTEM NewSystem(string code, short active)
        {
            return new RALNONO_AUTHOR_SYSTEM { AUTHOR_SYSTEM_CODE = prefix + code, IS_ACTIVE = active };
        }

        /// <summary>
        /// Reads each row anew by ID and gives IS_DELETE in argument order, where null means never
        /// marked. ToList takes the values now, so later deletes cannot change an earlier result.
        /// </summary>
        private static IEnumerable<short?> Deleted(params RALNONO_AUTHOR_SYSTEM[] systems)
        {
            return systems.Select(o => new RalnonoAuthorSystemGet().GetById(o.ID).IS_DELETE).ToList();
        }

        [X64Fact]
        public void AnAuthorSystemIsDeleted()
        {
            TestDatabase.Make();
            RALNONO_AUTHOR_SYSTEM system = NewSystem("A", 1);
            Seed(system);

            // Only the ID is passed, so the job works from the stored row. Afterwards the row is
            // still found by code, with IS_DELETE set to 1.
            Assert.True(new RalnonoAuthorSystemDelete().Delete(new RALNONO_AUTHOR_SYSTEM { ID = system.ID }));
            Assert.Equal((short?)1, new RalnonoAuthorSystemGet().GetByCode(system.AUTHOR_SYSTEM_CODE).IS_DELETE);
        }

        [X64Fact]
        public void ALockedAuthorSystemIsRefusedWithItsMessage()
        {
            TestDatabase.Make();
            RALNONO_AUTHOR_SYSTEM system = NewSystem("L", 0);
            Seed(system);

            RalnonoAuthorSystemDelete bo = new RalnonoAuthorSystemDelete();
            // A row with IS_ACTIVE 0 counts as locked. The delete is refused with the lock
            // message, and IS_DELETE stays null.
            Assert.False(bo.Delete(new RALNONO_AUTHOR_SYSTEM { ID = system.ID }));
            Assert.Equal(new[] { MessageUtil.GetMessage(Message.Enum.TuLocKhongChoPhepThaoTac) }, bo.param.Messages);
            Assert.Equal(new short?[] { null }, Deleted(system));
        }

        [X64Fact]
        public void AnUnknownAuthorSystemIsAnsweredNotFound()
        {
            TestDatabase.Make();
            RalnonoAuthorSystemDelete bo = new RalnonoAuthorSystemDelete();

            // long.MaxValue is used as an ID no seeded row has. This refusal is a bug code, not a
            // message.
            Assert.False(bo.Delete(new RALNONO_AUTHOR_SYSTEM { ID = long.MaxValue }));
            Assert.Equal(new[] { Bug.Enum.NOT_FOUND.ToString() }, bo.param.BugCodes);
        }

        [X64Fact]
        public void DeleteListDeletesAllOrNoneAndSaysWhy()
        {
            TestDatabase.Make();
            RALNONO_AUTHOR_SYSTEM first = NewSystem("1", 1), second = NewSystem("2", 1), locked = NewSystem("3", 0);
            Seed(first, second, locked);

            RalnonoAuthorSystemDelete withLocked = new RalnonoAuthorSystemDelete();
            // One locked or unknown entry fails the whole list. The check after the two attempts
            // shows that first was not deleted either.
            Assert.False(withLocked.DeleteList(new List<RALNONO_AUTHOR_SYSTEM> { first, locked }));
            Assert.Equal(new[] { MessageUtil.GetMessage(Message.Enum.TuLocKhongChoPhepThaoTac) }, withLocked.param.Messages);
            RalnonoAuthorSystemDelete withUnknown = new RalnonoAuthorSystemDelete();
            Assert.False(withUnknown.DeleteList(new List<RALNONO_AUTHOR_SYSTEM> { first, new RALNONO_AUTHOR_SYSTEM { ID = long.MaxValue } }));
            Assert.Equal(new[] { Bug.Enum.NOT_FOUND.ToString() }, withUnknown.param.BugCodes);
            Assert.Equal(new short?[] { null, null, null }, Deleted(first, second, locked));

            // A list of unlocked, existing rows is deleted in full, and the locked row stays
            // untouched.
            Assert.True(new RalnonoAuthorSystemDelete().DeleteList(new List<RALNONO_AUTHOR_SYSTEM> { first, second }));
            Assert.Equal(new short?[] { 1, 1, null }, Deleted(first, second, locked));
        }

        [X64Fact]
        public void LockUnlockAndChangeLockSetTheStoredStateOrAnswerNotFound()
        {
            TestDatabase.Make();
            RALNONO_AUTHOR_SYSTEM system = NewSystem("K", 1);
            Seed(system);
            RALNONO_AUTHOR_SYSTEM data = null;

            // data is filled through ref with the row as changed. Lock sets IS_ACTIVE to 0.
            // ChangeLock flips it, 0 to 1 and then 1 to 0, the second flip being read from data.
            // Unlock sets it back to 1.
            Assert.True(new RalnonoAuthorSystemLock().Lock(system.ID, ref data));
            Assert.Equal((short?)0, new RalnonoAuthorSystemGet().GetById(system.ID).IS_ACTIVE);
            Assert.True(new RalnonoAuthorSystemLock().ChangeLock(system.ID, ref data));
            Assert.Equal((short?)1, new RalnonoAuthorSystemGet().GetById(system.ID).IS_ACTIVE);
            Assert.True(new RalnonoAuthorSystemLock().ChangeLock(system.ID, ref data));
            Assert.Equal((short?)0, data.IS_ACTIVE);
            Assert.True(new RalnonoAuthorSystemLock().Unlock(system.ID, ref data));
            Assert.Equal((short?)1, new RalnonoAuthorSystemGet().GetById(system.ID).IS_ACTIVE);

            RalnonoAuthorSystemLock bo = new RalnonoAuthorSystemLock();
            // Each of the three calls on the same object adds one NOT_FOUND, so BugCodes ends with
            // three, in call order.
            Assert.False(bo.Lock(long.MaxValue, ref data));
            Assert.False(bo.Unlock(long.MaxValue, ref data));
            Assert.False(bo.ChangeLock(long.MaxValue, ref data));
            Assert.Equal(Enumerable.Repeat(Bug.Enum.NOT_FOUND.ToString(), 3), bo.param.BugCodes);
        }

        [X64Fact]
        public void ATokenIsFoundByAFilterThatLeavesTheOtherOut()
        {
            TestDatabase.Make();
            RALNONO_TOKEN token = new RALNONO_TOKEN { TOKEN_CODE = prefix + "T", APPLICATION_CODE = prefix, MACHINE_NAME = "M1" };
            RALNONO_TOKEN other = new RALNONO_TOKEN { TOKEN_CODE = prefix + "U", APPLICATION_CODE = prefix, MACHINE_NAME = "M2" };
            Seed(token, other);

            // Both tokens share the application code, so only MachineName M1 separates them.
            List<RALNONO_TOKEN> found = new RalnonoTokenGet(new CommonParam()).Get(new RalnonoTokenFilterQuery { ApplicationCode = prefix, MachineName = "M1" });
            Assert.Equal(token.ID, Assert.Single(found).ID);
        }

        [X64Fact]
        public void ARoleAuthorIsFoundByAFilterThatLeavesTheOtherOut()
        {
            TestDatabase.Make();
            // The role ID is taken from a Guid hash, at least one million, so other tests'
            // role-author rows are unlikely to share it. AUTHOR_SYSTEM_ID 1 and 2 are what the
            // filter tells apart.
            long role = Math.Abs(Guid.NewGuid().GetHashCode()) + 1000000L;
            RALNONO_ROLE_AUTHOR author = new RALNONO_ROLE_AUTHOR { ROLE_ID = role, AUTHOR_SYSTEM_ID = 1 };
            RALNONO_ROLE_AUTHOR other = new RALNONO_ROLE_AUTHOR { ROLE_ID = role, AUTHOR_SYSTEM_ID = 2 };
            Seed(author, other);

            List<RALNONO_ROLE_AUTHOR> found = new RalnonoRoleAuthorGet(new CommonParam()).Get(new RalnonoRoleAuthorFilterQuery { ROLE_ID = role, AUTHOR_SYSTEM_ID = 1 });
            Assert.Equal(author.ID, Assert.Single(found).ID);
        }

        [X64Fact]
        public void AnAuthenticationRequestIsFoundByAFilterThatLeavesTheOtherOut()
        {
            TestDatabase.Make();
            RALNONO_AUTHEN_REQUEST waiting = new RALNONO_AUTHEN_REQUEST { AUTHENTICATION_CODE = prefix + "W", TDL_AUTHOR_SYSTEM_CODE = prefix };
            RALNONO_AUTHEN_REQUEST issued = new RALNONO_AUTHEN_REQUEST { AUTHENTICATION_CODE = prefix + "I", TDL_AUTHOR_SYSTEM_CODE = prefix, IS_ISSUED_TOKEN = 1 };
            Seed(waiting, issued);

            // IS_ISSUED_TOKEN false is expected to match the row where the field is unset and to
            // drop the row where it is 1.
            List<RALNONO_AUTHEN_REQUEST> found = new RalnonoAuthenRequestGet(new CommonParam()).Get(new RalnonoAuthenRequestFilterQuery { AUTHOR_SYSTEM_CODE = prefix, IS_ISSUED_TOKEN = false });
            Assert.Equal(waiting.ID, Assert.Single(found).ID);
        }
    }
}
