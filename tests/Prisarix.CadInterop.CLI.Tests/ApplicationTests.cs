using System;
using System.Collections.Generic;
using System.Linq;
using Prisarix.CadInterop.CadPalettes;
using Prisarix.CadInterop.CustomOsnapMode;
using Prisarix.CadInterop.EditorContextMenu;
using StandInCad;
using Xunit;

namespace Prisarix.CadInterop.CLI.Tests
{
    public class ApplicationTests
    {
        /// <summary>
        /// Mode has no body, so each new Mode() is just a separate instance, and the tests treat
        /// separate instances as separate modes.
        /// </summary>
        private sealed class Mode : ICustomOsnapMode { }

        [Fact]
        public void AnAddedOsnapModeIsHeldByTheCadUntilRemoved()
        {
            // The using disposes the bridge at the end of the test, so the holder's services are
            // torn down even when an assertion fails.
            using var bridge = new Bridge(true, "A.dwg");
            var manager = bridge.Service<CustomOsnapManagerInternal>("m_customOsnapManager");
            var mode = new Mode();

            manager.AddCustomOsnapMode(mode);
            Assert.Single(bridge.Cad.OsnapModes);

            manager.RemoveCustomOsnapMode(mode);
            Assert.Empty(bridge.Cad.OsnapModes);
        }

        [Fact]
        public void TheOsnapManagerRefusesNullUnknownAndTwiceAddedModesAndOnDisposePassesOverModesTheCadForgot()
        {
            // No using here, because the test disposes the bridge itself partway through and then
            // checks the CAD afterwards.
            var bridge = new Bridge(true, "A.dwg");
            var manager = bridge.Service<CustomOsnapManagerInternal>("m_customOsnapManager");
            var mode = new Mode();

            Assert.Throws<ArgumentNullException>(() => manager.RemoveCustomOsnapMode(null));
            // Removing a mode that was never added throws KeyNotFoundException. A second add of
            // the same instance throws ArgumentException and still leaves the CAD with only one
            // registration.
            Assert.Throws<KeyNotFoundException>(() => manager.RemoveCustomOsnapMode(mode));
            manager.AddCustomOsnapMode(mode);
            Assert.Throws<ArgumentException>(() => manager.AddCustomOsnapMode(mode));
            Assert.Single(bridge.Cad.OsnapModes);

            manager.AddCustomOsnapMode(new Mode());
            manager.AddCustomOsnapMode(new Mode());
            // The CAD now holds three modes. This removes the second one directly in the CAD, so
            // the manager still counts three while the CAD has two. Disposing must then remove the
            // other two without failing on the missing one, leaving the list empty.
            bridge.Cad.OsnapModes.RemoveAt(1);
            bridge.Dispose();

            Assert.Empty(bridge.Cad.OsnapModes);
        }

        [Fact]
        public void TheContextMenuFactoryMakesANewMenuEachTimeUntilDisposed()
        {
            var bridge = new Bridge(true, "A.dwg");
            var factory = bridge.Service<ContextMenuFactoryInternal>("m_contextMenuFactory");

            // Each call gives a new ContextMenu object. After the bridge is disposed, the factory
            // refuses with ObjectDisposedException.
            IContextMenuInternal menu = factory.Create();
            Assert.IsType<ContextMenu>(menu);
            Assert.NotSame(menu, factory.Create());

            bridge.Dispose();
            Assert.Throws<ObjectDisposedException>(() => factory.Create());
        }

        [Fact]
        public void AnAddedMenuIsAttachedToItsKindOfObjectUntilRemoved()
        {
            using var bridge = new Bridge(true, "A.dwg");
            var manager = bridge.Service<EditorUIContextMenuManagerInternal>("m_editorUIContextMenuManager");
            var edit = new MenuDescriptor("Edit");

            manager.AddMenu(edit, new CadObjectDescriptor("Line"));
            // The CAD records each attachment as a pair of the menu part and the object kind name,
            // and exactly one pair (Edit, Line) must be there.
            Assert.Equal(("Edit", "Line"), bridge.Cad.ContextMenus.Select(m => (m.Menu.Name, m.Kind)).Single());

            manager.RemoveMenu(edit);
            Assert.Empty(bridge.Cad.ContextMenus);
        }

        [Fact]
        public void TheMenuManagerKeepsOnlyMenusTheCadAttachedThrowsWhenTheCadCannotDetachAndDetachesTheRestOnDispose()
        {
            var bridge = new Bridge(true, "A.dwg");
            var manager = bridge.Service<EditorUIContextMenuManagerInternal>("m_editorUIContextMenuManager");
            var edit = new MenuDescriptor("Edit");
            var line = new CadObjectDescriptor("Line");

            Assert.Throws<KeyNotFoundException>(() => manager.RemoveMenu(edit));
            manager.AddMenu(edit, line);
            Assert.Throws<ArgumentException>(() => manager.AddMenu(edit, new CadObjectDescriptor("Circle")));
            Assert.Single(bridge.Cad.ContextMenus);

            // Emptying the CAD's list makes the CAD unable to detach, so RemoveMenu fails with the
            // plain message. After that failure the manager no longer holds the menu either, which
            // is why the next RemoveMenu gives KeyNotFoundException.
            bridge.Cad.ContextMenus.Clear();
            Assert.Equal("Unable to detach context menu", Assert.Throws<Exception>(() => manager.RemoveMenu(edit)).Message);
            Assert.Throws<KeyNotFoundException>(() => manager.RemoveMenu(edit));

            // Adds an Edit/Line attachment by hand, so the CAD refuses the manager's attach as a
            // duplicate. The manager must not keep a menu the CAD refused, as the
            // KeyNotFoundException on removal shows.
            bridge.Cad.ContextMenus.Add((new Part("Edit"), "Line"));
            Assert.Throws<Exceptions.DuplicateKeyException>(() => manager.AddMenu(edit, line));
            Assert.Throws<KeyNotFoundException>(() => manager.RemoveMenu(edit));

            // Clears the hand-made entry so both AddMenu calls succeed, leaving two attachments
            // for the bridge's Dispose to detach.
            bridge.Cad.ContextMenus.Clear();
            manager.AddMenu(edit, line);
            manager.AddMenu(new MenuDescriptor("Copy"), new CadObjectDescriptor("Circle"));
            bridge.Dispose();

            Assert.Empty(bridge.Cad.ContextMenus);
        }

        [Fact]
        public void APaletteSetIsMadeInTheCadAndDestroyedThereWhenDisposed()
        {
            using var bridge = new Bridge(true, "A.dwg");
            var factory = bridge.Service<CadPaletteSetFactoryInternal>("m_cadPaletteSetFactory");

            // Create makes a set in the CAD named after the PaletteSetId. Disposing the set itself
            // removes it from the CAD again.
            CadPaletteSet paletteSet = factory.Create(new PaletteSetId("Tools"));
            Assert.Equal("Tools", bridge.Cad.PaletteSets.Single().Name);

            paletteSet.Dispose();
            Assert.Empty(bridge.Cad.PaletteSets);
        }

        [Fact]
        public void DisposingThePaletteSetFactoryDestroysTheSetsItStillHolds()
        {
            var bridge = new Bridge(true, "A.dwg");
            var factory = bridge.Service<CadPaletteSetFactoryInternal>("m_cadPaletteSetFactory");
            // Tools is kept by the factory, while Layers is disposed before the bridge. Bridge
            // disposal must cope with the already destroyed set and still destroy Tools, mark it
            // disposed, and make the factory refuse any further Create.
            CadPaletteSet kept = factory.Create(new PaletteSetId("Tools"));
            factory.Create(new PaletteSetId("Layers")).Dispose();

            bridge.Dispose();

            Assert.Empty(bridge.Cad.PaletteSets);
            Assert.True(Bridge.IsDisposed(kept));
            Assert.Throws<ObjectDisposedException>(() => factory.Create(new PaletteSetId("Blocks")));
        }

        [Fact]
        public unsafe void APaletteTellsOfItsNewSizeAndRefusesUseOnceTheCadClosedIt()
        {
            var palette = new Palette();
            var cadPalette = new CadPaletteInternal(palette.Native<Native.ICadPalette>(), new PaletteId("Properties"));
            var sizes = new List<CadPaletteDimensions>();
            cadPalette.SizeChanged += (sender, e) =>
            {
                Assert.Same(cadPalette, sender);
                sizes.Add(e.Dimensions);
            };

            // Resize takes width 300 then height 200. Exactly one event must arrive, with the
            // wrapper as sender and the dimensions Height 200, Width 300.
            palette.Resize(300, 200);
            Assert.Equal(new[] { new CadPaletteDimensions(Height: 200, Width: 300) }, sizes);
            Assert.True(cadPalette.IsAlive);
            Assert.True(cadPalette.GetObject() == palette.Native<Native.ICadPalette>());

            // Once the CAD marks the palette closed, IsAlive turns false and GetObject throws
            // instead of handing out the native pointer.
            palette.Closed = true;
            Assert.False(cadPalette.IsAlive);
            Assert.Equal("Palette was closed by CAD system", Assert.Throws<InvalidOperationException>(() => { cadPalette.GetObject(); }).Message);
        }
    }
}
