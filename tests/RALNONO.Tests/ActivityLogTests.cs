/*
 * Runs RalnonoActivityLogBO against a real database and runs its in-memory log cache. Each
 * database test first calls TestDatabase.Make, creates rows tagged with a per-instance GROUP_CODE,
 * reads them back through Get, and checks refusals in a BO's own param Messages or BugCodes. A new
 * BO is built for each call whose param is inspected, so one call's messages never mix with
 * another's. The cache test races two pushing threads against a popping one and counts what comes
 * out.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.LibraryBug;
using RALNONO.LibraryMessage;
using RALNONO.MANAGER.ActivityProcessor;
using RALNONO.MANAGER.Base;
using RALNONO.MANAGER.Core.RalnonoActivityLog;
using RALNONO.MANAGER.Core.RalnonoActivityLog.Get;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace RALNONO.Tests
{
    /// <summary>
    /// The activity log jobs through RalnonoActivityLogBO, as the RalnonoActivityLog routes call it.
    /// </summary>
    public class ActivityLogTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own eight-hex-digit tag
        /// and can find only its own rows in a database other runs share.
        /// </summary>
        private readonly string prefix = "L" + Guid.NewGuid().ToString("N").Substring(0, 8);

        private static RALNONO_ACTIVITY_LOG Find(long id)
        {
            return new RalnonoActivityLogBO().Get<RALNONO_ACTIVITY_LOG>(id);
        }

        [X64Fact]
        public void ALogIsCreatedChangedLockedUnlockedFoundByItsFilterAndDeleted()
        {
            TestDatabase.Make();
            RALNONO_ACTIVITY_LOG log = new RALNONO_ACTIVITY_LOG { GROUP_CODE = prefix, CREATOR = "a" };
            Assert.True(new RalnonoActivityLogBO().Create(log));
            Assert.True(new RalnonoActivityLogBO().Create(new RALNONO_ACTIVITY_LOG { GROUP_CODE = prefix + "O" }));
            RALNONO_ACTIVITY_LOG stored = Find(log.ID);
            // Create stores a log given no IS_ACTIVE as active (1); the locked-log test shows that
            // a given 0 is kept.
            Assert.Equal((short?)1, stored.IS_ACTIVE);

            stored.MODIFIER = "b";
            Assert.True(new RalnonoActivityLogBO().Update(stored));
            Assert.Equal("b", Find(log.ID).MODIFIER);

            // ChangeLock flips the stored IS_ACTIVE, since the object passed carries only the ID:
            // 1 becomes 0, then 0 becomes 1 again.
            Assert.True(new RalnonoActivityLogBO().ChangeLock(new RALNONO_ACTIVITY_LOG { ID = log.ID }));
            Assert.Equal((short?)0, Find(log.ID).IS_ACTIVE);
            Assert.True(new RalnonoActivityLogBO().ChangeLock(new RALNONO_ACTIVITY_LOG { ID = log.ID }));
            Assert.Equal((short?)1, Find(log.ID).IS_ACTIVE);

            // GROUP_CODE matches exactly: the row tagged prefix + "O" starts with the same text
            // yet is not returned, so Single sees only the first row.
            List<RALNONO_ACTIVITY_LOG> found = new RalnonoActivityLogBO().Get<List<RALNONO_ACTIVITY_LOG>>(new RalnonoActivityLogFilterQuery { GROUP_CODE = prefix });
            Assert.Equal(log.ID, Assert.Single(found).ID);

            Assert.True(new RalnonoActivityLogBO().Delete(new RALNONO_ACTIVITY_LOG { ID = log.ID }));
            // Delete is soft: the row is still found afterwards, now with IS_DELETE 1.
            Assert.Equal((short?)1, Find(log.ID).IS_DELETE);
        }

        /// <summary>
        /// The route's only refusable create: a body of null. Its check sees only what the BO
        /// passes, and the BO never passes it null.
        /// </summary>
        [X64Fact]
        public void ACreateWithNoLogIsRefusedAndWritesNoRow()
        {
            TestDatabase.Make();
            // Count covers the whole table, so equal counts mean the refused create added no row.
            int before = Count();
            RalnonoActivityLogBO bo = new RalnonoActivityLogBO();

            Assert.False(bo.Create(null));
            Assert.Equal(before, Count());
        }

        [X64Fact]
        public void ALockedLogIsNeitherChangedNorDeletedAndAnUnknownOneIsNotFound()
        {
            TestDatabase.Make();
            // Created locked with IS_ACTIVE 0, which Create keeps, so both Update and Delete below
            // must refuse it.
            RALNONO_ACTIVITY_LOG log = new RALNONO_ACTIVITY_LOG { GROUP_CODE = prefix, IS_ACTIVE = 0 };
            Assert.True(new RalnonoActivityLogBO().Create(log));

            RalnonoActivityLogBO update = new RalnonoActivityLogBO();
            Assert.False(update.Update(new RALNONO_ACTIVITY_LOG { ID = log.ID, GROUP_CODE = prefix + "X", IS_ACTIVE = 1 }));
            RalnonoActivityLogBO delete = new RalnonoActivityLogBO();
            Assert.False(delete.Delete(new RALNONO_ACTIVITY_LOG { ID = log.ID }));
            // Each refusal leaves exactly one message, the DataLocked text. The stored row is
            // untouched: GROUP_CODE and IS_ACTIVE are as created and IS_DELETE is still unset.
            Assert.Equal(new[] { MessageUtil.GetMessage(Message.Enum.Common__DataLocked) }, update.param.Messages);
            Assert.Equal(update.param.Messages, delete.param.Messages);
            RALNONO_ACTIVITY_LOG stored = Find(log.ID);
            Assert.Equal(prefix, stored.GROUP_CODE);
            Assert.Equal((short?)0, stored.IS_ACTIVE);
            Assert.Null(stored.IS_DELETE);

            // long.MaxValue serves as an ID no row has. Update, ChangeLock and Delete each fail,
            // each on a new BO, with DataNotFound as the only bug code.
            RALNONO_ACTIVITY_LOG unknown = new RALNONO_ACTIVITY_LOG { ID = long.MaxValue };
            foreach (Func<RalnonoActivityLogBO, bool> call in new Func<RalnonoActivityLogBO, bool>[] { o => o.Update(unknown), o => o.ChangeLock(unknown), o => o.Delete(unknown) })
            {
                RalnonoActivityLogBO bo = new RalnonoActivityLogBO();
                Assert.False(call(bo));
                Assert.Equal(new[] { Bug.Enum.Common__DataNotFound.ToString() }, bo.param.BugCodes);
            }
        }

        [Fact]
        public async Task TheLogCacheLosesNoLogPushedWhileAnotherThreadPops()
        {
            // Empties whatever earlier code left in the static cache, so the final count covers
            // only this test's pushes.
            ActivityLogCache.Pop();
            RALNONO_ACTIVITY_LOG log = new RALNONO_ACTIVITY_LOG();
            List<RALNONO_ACTIVITY_LOG> popped = new List<RALNONO_ACTIVITY_LOG>();
            // The barrier makes both pushers start together, so their pushes overlap each other as
            // well as the pops; LongRunning asks for a dedicated thread for each.
            Barrier start = new Barrier(2);
            Task pushers = Task.WhenAll(Enumerable.Range(0, 2).Select(t => Task.Factory.StartNew(() =>
            {
                start.SignalAndWait();
                // The same log object is pushed each time, so only the number popped is checked,
                // not which items.
                for (int i = 0; i < 500000; i++) Assert.True(ActivityLogCache.Push(log));
            }, TaskCreationOptions.LongRunning)));
            while (!pushers.IsCompleted) popped.AddRange(ActivityLogCache.Pop());
            await pushers;
            // After both pushers finish, one last Pop takes what arrived after the loop's final
            // pop; 2 threads × 500000 pushes give the expected 1000000.
            popped.AddRange(ActivityLogCache.Pop());

            Assert.Equal(1000000, popped.Count);
        }

        private static int Count()
        {
            using (Entities db = new Entities())
            {
                return db.RALNONO_ACTIVITY_LOG.Count();
            }
        }
    }
}
