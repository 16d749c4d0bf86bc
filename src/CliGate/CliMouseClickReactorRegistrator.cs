using Native = CLI; // IGateMouseClickReactor, 

using Prisarix.CadInterop.Reactors.MouseClickReactor;
using Prisarix.CadInterop.Services;
using Prisarix.Common;
using Prisarix.CadInterop;
using Prisarix.CadInterop.Reactors;
using Prisarix.CadInterop.Exceptions;
using Prisarix.Scaffolding;
using System.Runtime.InteropServices;

internal unsafe sealed class CliMouseClickReactorRegistrator : Disposable, IMouseClickReactorRegistrator
{
    private Native.IGateMouseClickReactor *m_nativeMouseReactor;
    private MouseClickReactorInternal m_managedMouseReactor;
    private GCHandle m_handle;

    #region IMouseClickReactorRegistrator Members

    public void InitializeReactor(IMouseClickReactor managedMouseReactor)
    {
        ThrowIfDisposed();
        Guard.ThrowIf.Argument.IsNull(managedMouseReactor, "mouseClickReactor");
        m_managedMouseReactor.InitializeReactor(managedMouseReactor);
    }

    public void ResetReactor()
    {
        ThrowIfDisposed();
        m_managedMouseReactor.ResetReactor();
    }

    #endregion
}
