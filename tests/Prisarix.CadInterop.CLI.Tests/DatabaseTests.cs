/*
 * Tests the database factory, database reactors and two iterators over CAD data. The factory hands
 * out one managed database per native database pointer, and getting a database registers one
 * managed reactor with the CAD. That reactor is found through the CAD's registration list. Closing
 * the drawing, disposing the database or disposing the bridge disposes these wrappers and removes
 * the registration. The iteration tests check order, the skipping of erased objects, and that the
 * CAD's iterator objects are gone once enumeration ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prisarix.CadInterop.Exceptions;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Reactors.DatabaseReactors;
using StandInCad;
using Xunit;

namespace Prisarix.CadInterop.CLI.Tests
{
    public class DatabaseTests
    {
        private sealed class Reactor : IDatabaseReactor { }

        private static DatabaseReactorInternal ManagedReactor(Bridge bridge)
        {
            // Registrations under DatabaseReactor are BridgeObjects whose first part is the
            // bridge's managed reactor. Assert.Single also checks that exactly one such
            // registration exists at that moment.
            return (DatabaseReactorInternal)Assert.Single(bridge.Cad.Registered<BridgeObject>("DatabaseReactor")).Parts[0];
        }

        [Fact]
        public unsafe void GivesOneDatabasePerNativeDatabaseKeepingItsReactorsUntilTheCadDestroysItOrTheBridgeUnloads()
        {
            var bridge = new Bridge(true, "A.dwg", "B.dwg");
            var databases = bridge.Service<CadDatabaseCachingFactory>("m_cadDatabaseCachingFactory");
            Document closed = bridge.Cad.Documents[0];

            ICadDatabase database = databases.Get(closed.Database.Native<IGateCadDatabase>());
            var reactor = new Reactor();
            database.AddDatabaseReactor(reactor);
            DatabaseReactorInternal managed = ManagedReactor(bridge);

            Assert.Same(database, databases.Get(closed.Database.Native<IGateCadDatabase>()));
            Assert.Equal(new CadDatabaseId(closed.Database.Id), database.Id);
            Assert.Equal(new[] { reactor }, managed.Reactors);

            // B's database is fetched too, so the test can show that closing A leaves B's wrapper
            // alive.
            ICadDatabase kept = databases.Get(bridge.Cad.Documents[1].Database.Native<IGateCadDatabase>());
            Assert.NotSame(database, kept);

            // Closing drawing A destroys its database in the CAD. A's wrapper and its reactor
            // become disposed, B's wrapper stays alive, and one DatabaseReactor registration
            // remains (B's).
            bridge.Cad.CloseDrawing(closed);

            Assert.True(Bridge.IsDisposed((CliCadDatabase)database));
            Assert.True(Bridge.IsDisposed(managed));
            Assert.False(Bridge.IsDisposed((CliCadDatabase)kept));
            Assert.Single(bridge.Cad.Registered<BridgeObject>("DatabaseReactor"));

            bridge.Dispose();

            Assert.True(Bridge.IsDisposed((CliCadDatabase)kept));
            Assert.DoesNotContain("DatabaseReactor", bridge.Cad.Registrations.Values);
        }

        [Fact]
        public unsafe void RefusesANullReactorUseOnceDisposedAndADatabaseTheCadDestroyed()
        {
            using var bridge = new Bridge(true, "A.dwg");
            var databases = bridge.Service<CadDatabaseCachingFactory>("m_cadDatabaseCachingFactory");
            var database = (CliCadDatabase)databases.Get(bridge.Cad.Documents[0].Database.Native<IGateCadDatabase>());
            var reactor = new Reactor();
            // The reactor is looked up before any AddDatabaseReactor call, so it already exists
            // once the database has been fetched.
            DatabaseReactorInternal managed = ManagedReactor(bridge);

            Assert.Throws<ArgumentNullException>(() => database.AddDatabaseReactor(null));
            Assert.Throws<ArgumentNullException>(() => database.RemoveDatabaseReactor(null));
            database.AddDatabaseReactor(reactor);
            database.RemoveDatabaseReactor(reactor);
            Assert.Empty(managed.Reactors);

            // Disposing only the database, with the bridge still loaded, disposes its reactor,
            // removes its registration, and makes both reactor calls throw
            // ObjectDisposedException.
            database.Dispose();

            Assert.True(Bridge.IsDisposed(managed));
            Assert.DoesNotContain("DatabaseReactor", bridge.Cad.Registrations.Values);
            Assert.Throws<ObjectDisposedException>(() => database.AddDatabaseReactor(reactor));
            Assert.Throws<ObjectDisposedException>(() => database.RemoveDatabaseReactor(reactor));

            Database destroyed = bridge.Cad.NewDatabase();
            // This database is destroyed in the CAD before the factory ever sees it. Native
            // returns the kept block, so the pointer still belongs to this object. Both Get calls
            // must throw NoDatabaseException, and no reactor registration may be left by the
            // failed lookups.
            destroyed.Destroy();
            var pointer = (nint)destroyed.Native<IGateCadDatabase>();
            Assert.Throws<NoDatabaseException>(() => databases.Get((IGateCadDatabase*)pointer));
            Assert.Throws<NoDatabaseException>(() => databases.Get((IGateCadDatabase*)pointer));
            Assert.DoesNotContain("DatabaseReactor", bridge.Cad.Registrations.Values);
        }

        [Fact]
        public void IteratesARecordsObjectsInTheCadsOrderSkippingErasedOnesOnRequestAndDeletesTheIterator()
        {
            using var bridge = new Bridge(true, "A.dwg");
            Database db = bridge.Cad.Documents[0].Database;
            // Line, Circle and Arc are added to model space in that order, and then the Circle is
            // erased.
            DbObject[] entities = { db.Add("Line", db.ModelSpace), db.Add("Circle", db.ModelSpace), db.Add("Arc", db.ModelSpace) };
            entities[1].Erased = true;
            IDbBlockTableRecordInternal record = null;
            // TryOpen fills record through the ref and returns whether it opened; model space is
            // opened for reading.
            Assert.True(bridge.Service<OpenCadObjectServiceInternal>("m_openCadObjectService").TryOpen(new ObjectId(db.ModelSpace.Id), OpenMode.ForRead, ref record));

            // With false, all three ids come back in insertion order, erased Circle included. With
            // true, the Circle is left out. After both full enumerations the CAD holds no
            // iterator.
            Assert.Equal(entities.Select(e => new ObjectId(e.Id)), record.NewIterator(false));
            Assert.Equal(new[] { entities[0], entities[2] }.Select(e => new ObjectId(e.Id)), record.NewIterator(true));
            Assert.Empty(bridge.Cad.ObjectIterators);

            // Getting the enumerator already creates one CAD iterator, even before any MoveNext,
            // and disposing the enumerator deletes it.
            using (IEnumerator<ObjectId> enumerator = record.NewIterator(false).GetEnumerator())
            {
                Assert.Single(bridge.Cad.ObjectIterators);
            }
            Assert.Empty(bridge.Cad.ObjectIterators);
        }

        [Fact]
        public unsafe void IteratesAnIdMappingsPairsAsTheCadHoldsThemAndDeletesTheIterator()
        {
            using var bridge = new Bridge(true, "A.dwg");
            var databases = bridge.Service<CadDatabaseCachingFactory>("m_cadDatabaseCachingFactory");
            var cloned = new IdMapping();
            // The pairs are added with key 5 before key 3, so the expected sequence shows the
            // wrapper keeps the CAD's order rather than sorting.
            cloned.Pairs.AddRange(new[] { (5L, 15L), (3L, 13L) });

            using var idMapping = new DbIdMapping(cloned.Native<Native.IDbIdMapping>(), databases);
            using var empty = new DbIdMapping(new IdMapping().Native<Native.IDbIdMapping>(), databases);

            Assert.Equal(new[] { new DbIdPair(new ObjectId(5), new ObjectId(15)), new DbIdPair(new ObjectId(3), new ObjectId(13)) }, idMapping);
            // An empty mapping enumerates to nothing, and after both enumerations no id-mapping
            // iterator is left in the CAD.
            Assert.Empty(empty);
            Assert.Empty(bridge.Cad.IdMappingIterators);
        }
    }
}
