/*
 * Checks how plugin reactors reach the CAD. Each register, manager or registrator wraps the
 * plugin's reactor in the managed part of a registration the CAD records, and takes it out again
 * on remove or reset. Each one also refuses null, throws ObjectDisposedException once disposed,
 * and leaves the CAD's registrations when it or the bridge is disposed. Object reactors belong to
 * one CAD object and end when the CAD deletes them or that object's drawing closes; adding one to
 * an erased object throws. The helpers fetch the managed part of a registration and make a custom
 * object of a plugin-registered type.
 */
using System;
using System.Linq;
using Prisarix.CadInterop.Exceptions;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.CustomObjects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Reactors.ApplicationReactors;
using Prisarix.CadInterop.Reactors.InputContextReactors;
using Prisarix.CadInterop.Reactors.InputPointFiltering;
using Prisarix.CadInterop.Reactors.InputPointMonitoring;
using Prisarix.CadInterop.Reactors.MouseClickReactor;
using Prisarix.CadInterop.Reactors.ObjectReactors;
using Prisarix.CadInterop.Reactors.SelectionSetReactor;
using Prisarix.Scaffolding;
using StandInCad;
using Xunit;

namespace Prisarix.CadInterop.CLI.Tests
{
    public class ReactorTests
    {
        /// <summary>
        /// Empty entity type, registered under "BOX" so the CAD can create a custom object that
        /// maps to a plugin type.
        /// </summary>
        private sealed class Box : CadDbEntityBase { }

        /// <summary>
        /// Declares no members of its own. One instance serves every reactor kind, and the tests
        /// only compare it by reference with what the registered parts hold.
        /// </summary>
        private sealed class Reactor : IDbObjectReactor, IInputContextReactor, IInputPointMonitor, IInputPointFilter,
            ISelectionSetReactor, IOnIdleReactor, IMouseClickReactor { }

        /// <summary>
        /// Fails unless exactly one registration of the kind exists, and returns the managed object
        /// in its first part.
        /// </summary>
        private static object Part(Bridge bridge, string kind) => Assert.Single(bridge.Cad.Registered<BridgeObject>(kind)).Parts[0];

        /// <summary>
        /// Three input point registrations exist, one per part type. Choosing by the type of the
        /// first part and calling Single therefore finds exactly one.
        /// </summary>
        private static T Part<T>(Bridge bridge) => bridge.Cad.Registered<BridgeObject>("InputPointReactor").Select(r => r.Parts[0]).OfType<T>().Single();

        private static unsafe (DbObject, ICadDbObject) CustomObject(Bridge bridge)
        {
            // The type must be registered before the CAD creates an object of class "BOX", so that
            // mapping the native object gives a managed wrapper.
            bridge.Service<CadDbObjectInheritorRegisterInternal>("m_cadDbObjectInheritorRegister").RegisterEntity<Box>(new CadObjectDescriptor("BOX"));
            DbObject dbObject = bridge.Cad.CreateCustomObject("BOX");
            // Maps the CAD object's native object to its managed ICadDbObject, which the reactor
            // register takes as its target.
            return (dbObject, bridge.Service<ObjectMapping>("m_objectMapping").Map<ICadDbObject>(dbObject.Native<IGateCadDbObject>()));
        }

        [Fact]
        public void AnObjectReactorCallsThePluginsReactorUntilTheCadDeletesIt()
        {
            var bridge = new Bridge(true, "A.dwg");
            var (dbObject, box) = CustomObject(bridge);
            var reactor = new Reactor();

            bridge.Service<DbObjectReactorRegisterInternal>("m_dbObjectReactorRegister").AddReactor(box, reactor);

            var managed = (DbObjectReactorInternal)Part(bridge, "DbObjectReactor");
            Assert.Same(reactor, managed.Reactor);
            // The CAD holds one object reactor, attached to the custom object itself.
            Assert.Same(dbObject, Assert.Single(bridge.Cad.ObjectReactors).Object);

            // Deleting the reactors on the CAD side is enough to dispose the managed wrapper; the
            // plugin never removes it.
            bridge.Cad.DeleteObjectReactors(dbObject);

            Assert.True(Bridge.IsDisposed(managed));

            Database db = bridge.Cad.Documents[0].Database;
            ICadDbObject circle = null;
            Assert.True(bridge.Service<OpenCadObjectServiceInternal>("m_openCadObjectService").TryOpen(new ObjectId(db.Add("Circle", db.ModelSpace).Id), OpenMode.ForRead, ref circle));
            bridge.Service<DbObjectReactorRegisterInternal>("m_dbObjectReactorRegister").AddReactor(circle, reactor);
            // Erasing the box makes a new AddReactor on it throw. The circle's reactor, added
            // before, stays registered until its drawing closes.
            dbObject.Erased = true;
            Assert.Throws<WasErasedException>(() => bridge.Service<DbObjectReactorRegisterInternal>("m_dbObjectReactorRegister").AddReactor(box, reactor));
            bridge.Cad.CloseDrawing(bridge.Cad.Documents[0]);

            // Closing the drawing removes the circle's reactor from the CAD.
            Assert.Empty(bridge.Cad.ObjectReactors);
            bridge.Dispose();
            Assert.Empty(bridge.Cad.Registrations);
            Assert.False(bridge.Cad.Connected);
        }

        [Fact]
        public unsafe void TheObjectReactorRegisterRefusesReactorsItDoesNotHoldAndADisposeWhileItHoldsOne()
        {
            using var bridge = new Bridge(true, "A.dwg");
            var (dbObject, box) = CustomObject(bridge);
            var register = bridge.Service<DbObjectReactorRegisterInternal>("m_dbObjectReactorRegister");
            register.AddReactor(box, new Reactor());
            // Keeps the raw native reactor address before the CAD deletes it, so it can be passed
            // to RemoveWrapper once the register no longer holds it.
            nint deleted = bridge.Cad.ObjectReactors[0].Reactor;
            bridge.Cad.DeleteObjectReactors(dbObject);

            var notHeld = Assert.Throws<InvalidOperationException>(() => register.RemoveWrapper((global::CLI.IDbObjectReactor*)deleted));
            Assert.Equal("Can't find cli reactor in registered reactors", notHeld.Message);
            Assert.Throws<ArgumentNullException>(() => bridge.Service<ManagedDbObjectReactorFactory>("m_managedDbObjectReactorFactory").Delete(null));

            register.AddReactor(box, new Reactor());
            // The register still holds the second reactor, so Dispose throws instead of dropping
            // it.
            Assert.Throws<InvalidOperationException>(() => register.Dispose());
        }

        [Fact]
        public void TheInputPointManagerOfTheEditorPassesThePluginsReactorsMonitorsAndFilterToTheCad()
        {
            var bridge = new Bridge(true, "A.dwg");
            var factory = bridge.Service<InputPointManagerCachingFactory>("m_inputPointManagerCachingFactory");
            var inputManager = bridge.Service<InputManagerInternal>("m_inputManager");
            // The caching factory gives the same manager for the same input manager, and three
            // InputPointReactor registrations exist once the manager is made.
            IInputPointManager manager = factory.GetInputPointManager(inputManager);
            Assert.Same(manager, factory.GetInputPointManager(inputManager));
            Assert.Equal(3, bridge.Cad.Registered<BridgeObject>("InputPointReactor").Count);
            var reactor = new Reactor();

            manager.AddInputContextReactor(reactor);
            manager.AddInputPointMonitor(reactor);
            manager.SetInputPointFilter(reactor);

            // Context reactors and monitors are held in lists, while the filter has a single
            // Reactor slot. That is why RemoveInputPointFilter takes no argument.
            Assert.Same(reactor, Assert.Single(Part<InputContextReactorInternal>(bridge).Reactors));
            Assert.Same(reactor, Assert.Single(Part<InputPointMonitorInternal>(bridge).Reactors));
            Assert.Same(reactor, Part<InputPointFilterInternal>(bridge).Reactor);

            manager.RemoveInputContextReactor(reactor);
            manager.RemoveInputPointMonitor(reactor);
            manager.RemoveInputPointFilter();

            Assert.Empty(Part<InputContextReactorInternal>(bridge).Reactors);
            Assert.Empty(Part<InputPointMonitorInternal>(bridge).Reactors);
            Assert.Null(Part<InputPointFilterInternal>(bridge).Reactor);

            bridge.Dispose();
            // Disposing the bridge disposes the manager it handed out and removes that manager's
            // registrations.
            Assert.True(Bridge.IsDisposed((Disposable)manager));
            Assert.DoesNotContain("InputPointReactor", bridge.Cad.Registrations.Values);
        }

        [Fact]
        public void TheInputPointManagerRefusesNullAndOnceDisposedHasLeftTheCad()
        {
            using var bridge = new Bridge(true, "A.dwg");
            var manager = (CLIInputPointManager)bridge.Service<InputPointManagerCachingFactory>("m_inputPointManagerCachingFactory")
                .GetInputPointManager(bridge.Service<InputManagerInternal>("m_inputManager"));

            Assert.Throws<ArgumentNullException>(() => manager.AddInputContextReactor(null));
            Assert.Throws<ArgumentNullException>(() => manager.AddInputPointMonitor(null));
            Assert.Throws<ArgumentNullException>(() => manager.SetInputPointFilter(null));

            manager.Dispose();

            Assert.DoesNotContain("InputPointReactor", bridge.Cad.Registrations.Values);
            // Adding and removing both check for disposal and throw.
            Assert.Throws<ObjectDisposedException>(() => manager.AddInputPointMonitor(new Reactor()));
            Assert.Throws<ObjectDisposedException>(() => manager.RemoveInputPointFilter());
        }

        [Fact]
        public void EachDocumentsSelectionSetManagerPassesThePluginsReactorsToTheCadUntilTheDocumentIsDisposed()
        {
            var bridge = new Bridge(true, "A.dwg", "B.dwg");
            var documents = bridge.Service<CliDocManager>("m_docManager").GetDocuments();
            // There is one SelectionSetReactor registration per document, so two documents give
            // two parts.
            var parts = bridge.Cad.Registered<BridgeObject>("SelectionSetReactor").Select(r => (SelectionSetReactorInternal)r.Parts[0]).ToList();
            Assert.Equal(2, parts.Count);
            ISelectionSetManager manager = documents[1].SelectionSetManager;
            var reactor = new Reactor();

            manager.AddReactor(reactor);

            // Adding through one document's manager puts the reactor in exactly one part across
            // both documents.
            Assert.Same(reactor, Assert.Single(parts.SelectMany(p => p.Reactors)));

            manager.RemoveReactor(reactor);

            Assert.Empty(parts.SelectMany(p => p.Reactors));

            bridge.Dispose();
            // Disposing the bridge disposes each document's selection set manager and removes the
            // registrations.
            Assert.True(Bridge.IsDisposed((Disposable)manager));
            Assert.DoesNotContain("SelectionSetReactor", bridge.Cad.Registrations.Values);
        }

        [Fact]
        public void TheSelectionSetManagerRefusesNullAndADisposedOneRefusesUse()
        {
            using var bridge = new Bridge(true, "A.dwg");
            var manager = (SelectionSetManager)bridge.Service<CliDocManager>("m_docManager").GetDocuments()[0].SelectionSetManager;

            Assert.Throws<ArgumentNullException>(() => manager.AddReactor(null));
            Assert.Throws<ArgumentNullException>(() => manager.RemoveReactor(null));

            manager.Dispose();

            Assert.DoesNotContain("SelectionSetReactor", bridge.Cad.Registrations.Values);
            Assert.Throws<ObjectDisposedException>(() => manager.AddReactor(new Reactor()));
        }

        [Fact]
        public void TheOnIdleAndMouseClickRegistratorsHoldOnePluginReactorAndTheControllerFactoriesGiveControllers()
        {
            var bridge = new Bridge(true, "A.dwg");
            var onIdle = bridge.Service<OnIdleReactorRegistratorInternal>("m_onIdleReactorRegistrator");
            var mouseClick = bridge.Service<CliMouseClickReactorRegistrator>("m_mouseClickReactorRegistrator");
            var reactor = new Reactor();

            // Each registrator holds one plugin reactor in its part, and ResetReactor sets that
            // slot back to null.
            onIdle.InitializeReactor(reactor);
            mouseClick.InitializeReactor(reactor);

            Assert.Same(reactor, ((OnIdleReactorInternal)Part(bridge, "OnIdleReactor")).Reactor);
            Assert.Same(reactor, ((MouseClickReactorInternal)Part(bridge, "MouseClickReactor")).Reactor);

            onIdle.ResetReactor();
            mouseClick.ResetReactor();

            Assert.Null(((OnIdleReactorInternal)Part(bridge, "OnIdleReactor")).Reactor);
            Assert.Null(((MouseClickReactorInternal)Part(bridge, "MouseClickReactor")).Reactor);

            using IDocManagerReactorControllerInternal docManagerController = bridge.Service<DocManagerReactorControllerFactory>("m_docManagerReactorControllerFactory").Create();
            using IQuitReactorControllerInternal quitController = bridge.Service<QuitReactorControllerFactory>("m_quitReactorControllerFactory").Create();
            // Each factory's Create returns a controller.
            Assert.NotNull(docManagerController);
            Assert.NotNull(quitController);
            bridge.Dispose();
        }

        [Fact]
        public void TheRegistratorsRefuseNullAndOnceDisposedRefuseUseAndHaveLeftTheCad()
        {
            var bridge = new Bridge(true, "A.dwg");
            var onIdle = bridge.Service<OnIdleReactorRegistratorInternal>("m_onIdleReactorRegistrator");
            var mouseClick = bridge.Service<CliMouseClickReactorRegistrator>("m_mouseClickReactorRegistrator");
            var docManagerControllers = bridge.Service<DocManagerReactorControllerFactory>("m_docManagerReactorControllerFactory");
            var quitControllers = bridge.Service<QuitReactorControllerFactory>("m_quitReactorControllerFactory");

            Assert.Throws<ArgumentNullException>(() => onIdle.InitializeReactor(null));
            Assert.Throws<ArgumentNullException>(() => mouseClick.InitializeReactor(null));

            onIdle.Dispose();
            mouseClick.Dispose();

            // Disposing a registrator on its own, before the bridge, removes its registration from
            // the CAD.
            Assert.DoesNotContain("OnIdleReactor", bridge.Cad.Registrations.Values);
            Assert.DoesNotContain("MouseClickReactor", bridge.Cad.Registrations.Values);
            Assert.Throws<ObjectDisposedException>(() => onIdle.InitializeReactor(new Reactor()));
            Assert.Throws<ObjectDisposedException>(() => mouseClick.ResetReactor());

            bridge.Dispose();

            // The controller factories throw after the bridge is disposed, though the test never
            // disposes them directly.
            Assert.Throws<ObjectDisposedException>(() => docManagerControllers.Create());
            Assert.Throws<ObjectDisposedException>(() => quitControllers.Create());
        }
    }
}
