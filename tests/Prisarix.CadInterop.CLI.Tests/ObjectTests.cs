/*
 * Checks the open-object service. Opening a CAD object by id gives the managed wrapper for its
 * kind, and that wrapper shares its open count with the CAD object. Failed opens give false and
 * null, and undo recording can be paused by a disposable cookie. Each container asks its entry
 * factory provider once per factory kind and disposes those factories at its last close. A local
 * provider class records every factory it hands out, so the last test can count them and check
 * their disposal.
 */
using System;
using System.Collections.Generic;
using Prisarix.CadInterop.CLI.Primitives;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;
using Prisarix.CadInterop.Objects.Primitives.Entries.Db3DPolylineEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbBlockTableEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbBlockTableRecordEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbDictionaryEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbPolyFaceMeshEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbPolygonMeshEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbSymbolTableEntries;
using Prisarix.CadInterop.Services;
using StandInCad;
using Xunit;

namespace Prisarix.CadInterop.CLI.Tests
{
    public class ObjectTests
    {
        /// <summary>Entry factory providers that keep each factory they give out.</summary>
        private sealed class Providers : IDbBlockTableRecordEntryFactoryProvider, IDbBlockTableEntryFactoryProvider, IDbSymbolTableEntryFactoryProvider,
            IDb3DPolylineEntryFactoryProvider, IDbPolygonMeshEntryFactoryProvider, IDbPolyFaceMeshEntryFactoryProvider, IDbDictionaryEntryFactoryProvider
        {
            /// <summary>
            /// Filled in the order the container asks. Each Provide call adds one entry, so a count
            /// above the row's expected number shows a factory was asked for twice.
            /// </summary>
            internal List<DbEntryFactory> Provided { get; } = new List<DbEntryFactory>();

            /// <summary>
            /// Records the factory, then returns the same instance, so each explicit implementation
            /// below stays a one-line expression.
            /// </summary>
            private T Keep<T>(T factory) where T : DbEntryFactory
            {
                Provided.Add(factory);
                return factory;
            }

            DbBlockTableRecordEntryFactory IDbBlockTableRecordEntryFactoryProvider.Provide() => Keep(new DbBlockTableRecordEntryFactory());
            DbBlockTableEntryFactory IDbBlockTableEntryFactoryProvider.Provide() => Keep(new DbBlockTableEntryFactory());
            DbSymbolTableEntryFactory IDbSymbolTableEntryFactoryProvider.Provide() => Keep(new DbSymbolTableEntryFactory());
            Db3DPolylineEntryFactory IDb3DPolylineEntryFactoryProvider.Provide() => Keep(new Db3DPolylineEntryFactory());
            DbPolygonMeshEntryFactory IDbPolygonMeshEntryFactoryProvider.Provide() => Keep(new DbPolygonMeshEntryFactory());
            DbPolyFaceMeshVertexEntryFactory IDbPolyFaceMeshEntryFactoryProvider.ProvideVertexEntryFactory() => Keep(new DbPolyFaceMeshVertexEntryFactory());
            DbPolyFaceMeshFaceEntryFactory IDbPolyFaceMeshEntryFactoryProvider.ProvideFaceEntryFactory() => Keep(new DbPolyFaceMeshFaceEntryFactory());
            DbDictionaryEntryFactory IDbDictionaryEntryFactoryProvider.Provide() => Keep(new DbDictionaryEntryFactory());
        }

        /// <summary>
        /// Opens ForWrite and fails the test unless TryOpen returns true. The type parameter picks
        /// which wrapper interface the result must have.
        /// </summary>
        private static T Open<T>(IOpenCadObjectService service, DbObject dbObject) where T : ICadDbObject
        {
            T opened = default;
            Assert.True(service.TryOpen(new ObjectId(dbObject.Id), OpenMode.ForWrite, ref opened));
            return opened;
        }

        [Fact]
        public void OpensALineTheCadHoldsAsACliDbLineOpenOnceUntilItIsClosed()
        {
            using var bridge = new Bridge(true, "A.dwg");
            Database db = bridge.Cad.Documents[0].Database;
            // Adds the line to model space so it gets an id that TryOpen can find.
            DbObject line = db.Add("Line", db.ModelSpace);

            ICadDbObject opened = Open<ICadDbObject>(bridge.Service<OpenCadObjectServiceInternal>("m_openCadObjectService"), line);

            Assert.IsType<CliDbLine>(opened);
            Assert.True(opened.IsOpen);
            Assert.Equal(1, opened.OpenCount);
            // Both counts read 1 because the wrapper's count and the CAD object's count move
            // together; closing brings the CAD object back to 0.
            Assert.Equal(1, line.OpenCount);

            opened.Close();

            Assert.False(opened.IsOpen);
            Assert.Equal(0, line.OpenCount);
        }

        [Fact]
        public void AnUnknownIdAnErasedObjectAndAnotherTypeGiveFalseAndNoObjectAndLeaveTheObjectClosed()
        {
            using var bridge = new Bridge(true, "A.dwg");
            var service = bridge.Service<OpenCadObjectServiceInternal>("m_openCadObjectService");
            Database db = bridge.Cad.Documents[0].Database;
            DbObject line = db.Add("Line", db.ModelSpace);
            DbObject erased = db.Add("Circle", db.ModelSpace);
            erased.Erased = true;
            // Opening model space first gives opened a non-null value. The Null checks after each
            // failed TryOpen then show that a failure writes null into the ref argument instead of
            // leaving it as it was.
            ICadDbObject opened = Open<ICadDbObject>(service, db.ModelSpace);
            IDbCircleInternal circle = null;

            Assert.False(service.TryOpen(new ObjectId(-1), OpenMode.ForRead, ref opened));
            Assert.Null(opened);
            Assert.False(service.TryOpen(new ObjectId(erased.Id), OpenMode.ForRead, ref opened));
            Assert.Null(opened);
            // The line exists and is not erased, but it is not a circle, so the open fails on
            // type. The open count of 0 afterwards shows no open was left behind.
            Assert.False(service.TryOpen(new ObjectId(line.Id), OpenMode.ForRead, ref circle));
            Assert.Null(circle);
            Assert.Equal(0, line.OpenCount);
        }

        [Fact]
        public void TheCadRecordsNoUndoForAnObjectUntilItsCookieIsDisposed()
        {
            using var bridge = new Bridge(true, "A.dwg");
            Database db = bridge.Cad.Documents[0].Database;
            DbObject line = db.Add("Line", db.ModelSpace);
            ICadDbObject opened = Open<ICadDbObject>(bridge.Service<OpenCadObjectServiceInternal>("m_openCadObjectService"), line);

            // DisableUndoRecording returns a disposable cookie, and undo recording stays off on
            // the CAD object only while that cookie lives.
            using (opened.DisableUndoRecording())
            {
                Assert.False(line.UndoRecording);
            }

            Assert.True(line.UndoRecording);
        }

        [Fact]
        public void ADictionaryRefusesANullKeyForANewEntry()
        {
            using var bridge = new Bridge(true, "A.dwg");
            Database db = bridge.Cad.Documents[0].Database;
            // Created with a null second argument, unlike the other objects here, which are added
            // to model space.
            var dictionary = Open<IDbDictionaryInternal>(bridge.Service<OpenCadObjectServiceInternal>("m_openCadObjectService"), db.Add("Dictionary", null));

            Assert.Throws<ArgumentNullException>(() => dictionary.NewEntry<IDbDictionaryInternal>(null));
        }

        /// <summary>
        /// Each row gives an object kind, the number of distinct entry factories it should ask for,
        /// and an action that makes one entry through each factory. BlockTable and PolyFaceMesh
        /// expect 2 because they make entries of two kinds through two different factories.
        /// </summary>
        public static TheoryData<string, int, Action<ICadDbObject>> Containers => new TheoryData<string, int, Action<ICadDbObject>>
        {
            { "BlockTableRecord", 1, c => ((IDbBlockTableRecordInternal)c).NewEntry<IDbCircleInternal>() },
            { "BlockTable", 2, c => { ((IDbBlockTableInternal)c).NewBlockTableEntry<IDbBlockTableRecordInternal>(); ((IDbBlockTableInternal)c).NewSymbolTableEntry<IDbBlockTableRecordInternal>(); } },
            { "LayerTable", 1, c => ((IDbSymbolTableInternal)c).NewSymbolTableEntry<IDbLayerTableRecordInternal>() },
            { "3DPolyline", 1, c => ((IDb3DPolylineInternal)c).NewEntry<IDb3DPolylineVertexInternal>() },
            { "PolygonMesh", 1, c => ((IDbPolygonMeshInternal)c).NewEntry<IDbPolygonMeshVertexInternal>() },
            { "PolyFaceMesh", 2, c => { ((IDbPolyFaceMeshInternal)c).NewVertexEntry<IDbPolyFaceMeshVertexInternal>(); ((IDbPolyFaceMeshInternal)c).NewFaceEntry<IDbFaceRecordInternal>(); } },
            { "Dictionary", 1, c => ((IDbDictionaryInternal)c).NewEntry<IDbSpatialFilterInternal>("Filter") },
        };

        [Theory]
        [MemberData(nameof(Containers))]
        public unsafe void AContainerGetsEachEntryFactoryOnceAndDisposesItAtItsLastClose(string kind, int factories, Action<ICadDbObject> newEntries)
        {
            using var bridge = new Bridge(true, "A.dwg");
            Database db = bridge.Cad.Documents[0].Database;
            var providers = new Providers();
            // Built here instead of taken from the bridge, so the one Providers instance is passed
            // for all seven provider parameters and sees every factory request.
            using var service = new OpenCadObjectServiceInternal(bridge.Cad.Native<Native.IOpenCadObjectService>(), new ObjectMapping(new CadObjectFactory(
                bridge.Service<CadDatabaseCachingFactory>("m_cadDatabaseCachingFactory"), providers, providers, providers, providers, providers, providers, providers)));
            ICadDbObject container = Open<ICadDbObject>(service, db.Add(kind, db.ModelSpace));

            newEntries(container);
            // Running the action twice needs each factory kind twice. A count equal to the row's
            // number therefore shows the second round reused the first factories.
            newEntries(container);

            Assert.Equal(factories, providers.Provided.Count);
            Assert.DoesNotContain(providers.Provided, Bridge.IsDisposed);

            container.Close();

            // Only the close disposes the factories; before it, none of them had been disposed.
            Assert.All(providers.Provided, factory => Assert.True(Bridge.IsDisposed(factory)));
        }
    }
}
