// Stand-in CAD, native API: context menus, custom object snap modes, palettes and
// the parts of a draw.
using System.Linq;
using Prisarix.CadInterop;
using Prisarix.CadInterop.CLI;
using StandInCad;

internal static unsafe partial class Module1
{
    internal static CLI.IEditorUIContextMenu* IEditorUIContextMenuFactory_Create(Native.IEditorUIContextMenuFactory* self, string name)
    {
        return new Part(name).Native<CLI.IEditorUIContextMenu>();
    }

    internal static ErrorStatus IEditorUIContextMenuAttacher_Attach(Native.IEditorUIContextMenuAttacher* self, CLI.IEditorUIContextMenu* menu, string kind)
    {
        Cad cad = Get<Cad>(self);
        Part attached = Get<Part>(menu);
        if (cad.ContextMenus.Any(m => m.Menu.Name == attached.Name && m.Kind == kind))
        {
            return ErrorStatus.DuplicatedKey;
        }
        cad.ContextMenus.Add((attached, kind));
        return ErrorStatus.Ok;
    }

    internal static bool IEditorUIContextMenuAttacher_Detach(Native.IEditorUIContextMenuAttacher* self, string menu, string kind)
    {
        Cad cad = Get<Cad>(self);
        var attached = cad.ContextMenus.FirstOrDefault(m => m.Menu.Name == menu && m.Kind == kind);
        if (attached.Menu == null)
        {
            return false;
        }
        cad.ContextMenus.Remove(attached);
        attached.Menu.ReleaseNative();
        return true;
    }

    internal static CLI.ICustomOsnapMode* ICustomOsnapModeFactory_Create(Native.ICustomOsnapModeFactory* self)
    {
        return new Part().Native<CLI.ICustomOsnapMode>();
    }

    internal static ErrorStatus ICustomOsnapManager_AddCustomOsnapMode(Native.ICustomOsnapManager* self, CLI.ICustomOsnapMode* mode)
    {
        Cad cad = Get<Cad>(self);
        if (cad.OsnapModes.Contains((nint)mode))
        {
            return ErrorStatus.DuplicatedKey;
        }
        cad.OsnapModes.Add((nint)mode);
        return ErrorStatus.Ok;
    }

    internal static ErrorStatus ICustomOsnapManager_RemoveCustomOsnapMode(Native.ICustomOsnapManager* self, CLI.ICustomOsnapMode* mode)
    {
        return Get<Cad>(self).OsnapModes.Remove((nint)mode) ? ErrorStatus.Ok : ErrorStatus.KeyNotFound;
    }

    internal static Native.ICadPaletteSet* ICadPaletteSetFactory_Create(Native.ICadPaletteSetFactory* self, string name)
    {
        var paletteSet = new Part(name);
        Get<Cad>(self).PaletteSets.Add(paletteSet);
        return paletteSet.Native<Native.ICadPaletteSet>();
    }

    internal static ErrorStatus ICadPaletteSetFactory_Destroy(Native.ICadPaletteSetFactory* self, Native.ICadPaletteSet* paletteSet)
    {
        Part destroyed = Get<Part>(paletteSet);
        if (!Get<Cad>(self).PaletteSets.Remove(destroyed))
        {
            return ErrorStatus.KeyNotFound;
        }
        destroyed.ReleaseNative();
        return ErrorStatus.Ok;
    }

    internal static CadPaletteStateMonitor* ConstructCadPaletteStateMonitor(CadPaletteStateMonitor* self, Native.ICadPalette* palette, ICadPaletteStateMonitorWatcher watcher)
    {
        var monitor = new BridgeObject(0, watcher, Get<Palette>(palette));
        Get<Palette>(palette).Monitors.Add(monitor);
        return Attach(self, monitor);
    }

    internal static bool CadPaletteStateMonitor_IsAlive(CadPaletteStateMonitor* self)
    {
        return !((Palette)Get<BridgeObject>(self).Parts[1]).Closed;
    }

    internal static Native.IGiSubEntityTraits* IGiWorldDraw_SubEntityTraits(Native.IGiWorldDraw* self)
    {
        return Get<Draw>(self).SubEntityTraits.Native<Native.IGiSubEntityTraits>();
    }

    internal static Native.IGiContext* IGiWorldDraw_Context(Native.IGiWorldDraw* self)
    {
        return Get<Draw>(self).Context.Native<Native.IGiContext>();
    }

    internal static Native.IGiWorldGeometry* IGiWorldDraw_Geometry(Native.IGiWorldDraw* self)
    {
        return Get<Draw>(self).Geometry.Native<Native.IGiWorldGeometry>();
    }

    internal static Native.IGiSubEntityTraits* IGiViewportDraw_SubEntityTraits(Native.IGiViewportDraw* self)
    {
        return Get<Draw>(self).SubEntityTraits.Native<Native.IGiSubEntityTraits>();
    }

    internal static Native.IGiContext* IGiViewportDraw_Context(Native.IGiViewportDraw* self)
    {
        return Get<Draw>(self).Context.Native<Native.IGiContext>();
    }

    internal static Native.IGiViewportGeometry* IGiViewportDraw_Geometry(Native.IGiViewportDraw* self)
    {
        return Get<Draw>(self).Geometry.Native<Native.IGiViewportGeometry>();
    }

    internal static Native.IGiViewport* IGiViewportDraw_Viewport(Native.IGiViewportDraw* self)
    {
        return Get<Draw>(self).Viewport.Native<Native.IGiViewport>();
    }
}
