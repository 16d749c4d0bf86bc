using System;
using KeyNotFoundException = System.Collections.Generic.KeyNotFoundException;
using Prisarix.CadInterop.Exceptions;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.CustomObjects;
using StandInCad;
using Xunit;

namespace Prisarix.CadInterop.CLI.Tests
{
    public class CustomObjectTests
    {
        /// <summary>
        /// Box and Tag are separate entity types, so registering Tag under Box's name tests a clash
        /// of class names only. Note derives from the object base, not the entity base.
        /// </summary>
        private sealed class Box : CadDbEntityBase { }

        private sealed class Tag : CadDbEntityBase { }

        private sealed class Note : CadDbObjectBase { }

        [Fact]
        public unsafe void TheCadCreatesObjectsOfRegisteredClassesAsThePluginsObjects()
        {
            var bridge = new Bridge(true, "A.dwg");
            var register = bridge.Service<CadDbObjectInheritorRegisterInternal>("m_cadDbObjectInheritorRegister");
            var mapping = bridge.Service<ObjectMapping>("m_objectMapping");
            register.RegisterEntity<Box>(new CadObjectDescriptor("BOX"));
            register.RegisterObject<Note>(new CadObjectDescriptor("NOTE"));
            // Forcing a full collection and running finalizers before the CAD creates anything
            // checks that the registrations still work after a garbage collection.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            DbObject box = bridge.Cad.CreateCustomObject("BOX");
            DbObject note = bridge.Cad.CreateCustomObject("NOTE");

            Assert.Equal("BOX", box.Kind);
            // Map turns the native pointer of the CAD's new object back into a managed object. Its
            // type shows which registered class the CAD instantiated.
            Assert.IsType<Box>(mapping.Map<ICadDbObject>(box.Native<IGateCadDbObject>()));
            Assert.IsType<Note>(mapping.Map<ICadDbObject>(note.Native<IGateCadDbObject>()));

            Box created = bridge.Service<CadPrimitivesFactoryInternal>("m_cadPrimitivesFactoryInternal").CreateEntity<Box>();
            // An entity made on the managed side maps back to the very same instance.
            Assert.Same(created, mapping.Map<ICadDbObject>(created.ToCadDbObject()));

            bridge.Dispose();

            Assert.Empty(bridge.Cad.CustomClasses);
        }

        [Fact]
        public void CreatingRefusesNullUnregisteredAndUnknownClassesAndADisposedFactory()
        {
            var bridge = new Bridge(true, "A.dwg");
            var register = bridge.Service<CadDbObjectInheritorRegisterInternal>("m_cadDbObjectInheritorRegister");
            var factory = bridge.Service<CadPrimitivesFactoryInternal>("m_cadPrimitivesFactoryInternal");
            register.RegisterEntity<Box>(new CadObjectDescriptor("BOX"));

            Assert.IsType<Box>(factory.CreateEntity(typeof(Box)));
            Assert.Throws<ArgumentNullException>(() => factory.CreateEntity(null));
            Assert.Throws<KeyNotFoundException>(() => factory.CreateEntity<Tag>());

            // Tag was never registered, so it is refused on the managed side with
            // KeyNotFoundException. Removing BOX from the CAD behind the register's back makes the
            // CAD refuse creation, which surfaces as InvalidInputException.
            bridge.Cad.CustomClasses.Remove("BOX");
            Assert.Throws<InvalidInputException>(() => factory.CreateEntity<Box>());

            bridge.Dispose();

            Assert.Throws<ObjectDisposedException>(() => factory.CreateEntity(typeof(Box)));
            Assert.Throws<ObjectDisposedException>(() => factory.CreateObject<Note>());
        }

        [Fact]
        public void AClassNameTheCadHoldsAlreadyIsRefusedAndLeavesTheClassUnregistered()
        {
            using var bridge = new Bridge(true, "A.dwg");
            var register = bridge.Service<CadDbObjectInheritorRegisterInternal>("m_cadDbObjectInheritorRegister");
            register.RegisterEntity<Box>(new CadObjectDescriptor("BOX"));

            // The second registration under BOX throws DuplicateKeyException. The CAD still holds
            // one class, and the factory has no entry for Tag, so the failed register left nothing
            // behind.
            Assert.Throws<DuplicateKeyException>(() => register.RegisterEntity<Tag>(new CadObjectDescriptor("BOX")));

            Assert.Single(bridge.Cad.CustomClasses);
            Assert.Throws<KeyNotFoundException>(() => bridge.Service<CadPrimitivesFactoryInternal>("m_cadPrimitivesFactoryInternal").CreateEntity<Tag>());
        }
    }
}
