using System;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Services;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.CadPalettes
{
    public sealed record PaletteId(string Name);

    public sealed record PaletteSetId(string Name);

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

    /// <summary>A palette set of the CAD; disposing it destroys it in the CAD.</summary>
    public sealed class CadPaletteSet : Disposable
    {
        private ICadPaletteSetInternal m_paletteSet;

        internal CadPaletteSet(ICadPaletteSetInternal paletteSet)
        {
            Guard.ThrowIf.Argument.IsNull(paletteSet, nameof(paletteSet));
            m_paletteSet = paletteSet;
        }

        public PaletteSetId Id
        {
            get
            {
                ThrowIfDisposed();
                return m_paletteSet.Id;
            }
        }

        protected sealed override void FreeUnmanagedResources()
        {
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
    /// <summary>A context menu of the plug-in, known to the CAD by its name.</summary>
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
    /// <summary>Runs code in the CAD's context through the dispatcher.</summary>
    internal sealed class DispatcherCadContextExecutor : Disposable, IPrisarixDispatcher
    {
    }

    /// <summary>Runs code in the CAD's context when the CAD is idle.</summary>
    internal sealed class OnIdleCadContextExecutor : Disposable
    {
    }
}
