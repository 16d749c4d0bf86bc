/*
 * Declares the contracts for palettes, editor context menus, custom object snaps, jigs and
 * parametric parts, plus two context executors. Palette ids, palette-set ids and sizes are
 * records, so they compare by value. CadPaletteSet wraps an internal palette set and calls its
 * Destroy when the wrapper frees its unmanaged resources.
 */
using System;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Services;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.CadPalettes
{
    /// <summary>
    /// Records compare by Name, so two ids built from the same string are equal and can serve as
    /// dictionary keys.
    /// </summary>
    public sealed record PaletteId(string Name);

    public sealed record PaletteSetId(string Name);

    /// <summary>
    /// Height comes first in the positional order, so new CadPaletteDimensions(300, 200) is 300
    /// high and 200 wide.
    /// </summary>
    public sealed record CadPaletteDimensions(int Height, int Width);

    public sealed class CadPaletteDimensionsEventArgs : EventArgs
    {
        public CadPaletteDimensionsEventArgs(CadPaletteDimensions dimensions)
        {
            Dimensions = dimensions;
        }

        public CadPaletteDimensions Dimensions { get; }
    }

    public interface ICadPalette
    {
        PaletteId Id { get; }

        event EventHandler<CadPaletteDimensionsEventArgs> SizeChanged;
    }

    internal interface ICadPaletteSetInternal
    {
        PaletteSetId Id { get; }

        void Destroy();
    }

    public sealed class CadPaletteSet : Disposable
    {
        /// <summary>
        /// Set once by the constructor and not reassigned in the shown code, so
        /// FreeUnmanagedResources always finds the set it was given.
        /// </summary>
        private ICadPaletteSetInternal m_paletteSet;

        internal CadPaletteSet(ICadPaletteSetInternal paletteSet)
        {
            // Rejecting null here keeps disposal from calling Destroy on a missing set.
            Guard.ThrowIf.Argument.IsNull(paletteSet, nameof(paletteSet));
            m_paletteSet = paletteSet;
        }

        protected sealed override void FreeUnmanagedResources()
        {
            // Disposing the wrapper destroys the underlying palette set, so the wrapper controls
            // the set's lifetime.
            m_paletteSet.Destroy();
        }
    }

    public interface ICadPaletteSetFactory
    {
        CadPaletteSet Create(PaletteSetId id);
    }
}

namespace Prisarix.CadInterop.EditorContextMenu
{
    public sealed record MenuDescriptor(string Name);

    public interface IContextMenuInternal : IDisposable { }

    public interface IContextMenuFactory
    {
        IContextMenuInternal Create();
    }

    public interface IEditorUIContextMenuManager
    {
        void AddMenu(MenuDescriptor descriptor, CadObjectDescriptor objectDescriptor);

        void RemoveMenu(MenuDescriptor descriptor);
    }
}

namespace Prisarix.CadInterop.CustomOsnapMode
{
    public interface ICustomOsnapMode { }

    public interface ICustomOsnapActivator { }

    public interface ICustomOsnapManager
    {
        void AddCustomOsnapMode(ICustomOsnapMode customOsnapMode);

        void RemoveCustomOsnapMode(ICustomOsnapMode customOsnapMode);
    }
}

namespace Prisarix.CadInterop.Jiging
{
    public interface IJigFactory { }

    public interface IJigController { }
}

namespace Prisarix.CadInterop.ParametricModeling
{
    public interface IMc3DPartsManipulator { }
}

namespace Prisarix.CadInterop.Context
{
    internal sealed class DispatcherCadContextExecutor : Disposable, IPrisarixDispatcher
    {
    }

    internal sealed class OnIdleCadContextExecutor : Disposable
    {
    }
}
