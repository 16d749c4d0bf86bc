/*
 * Bridges a managed mouse-click reactor to a native one. The constructor keeps the managed reactor
 * in a GCHandle and passes the handle's pointer to the native factory, so native code can reach
 * the managed object. InitializeReactor and ResetReactor then attach or detach the client reactor
 * on that managed object, and FreeUnmanagedResources deletes the native reactor before releasing
 * the handle.
 */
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
    private IGateMouseClickReactor *m_nativeMouseReactor;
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

    internal CliMouseClickReactorRegistrator(MouseClickReactorInternal managedMouseReactor)
    {
        this.m_managedMouseReactor = managedMouseReactor;
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNull(managedMouseReactor, "managedMouseReactor");
            // A normal GCHandle keeps the managed reactor reachable for as long as native code
            // holds the handle's pointer.
            m_handle = GCHandle.Alloc(managedMouseReactor);
            m_nativeMouseReactor = global::Module1.NewMouseClickReactor(GCHandle.ToIntPtr(m_handle));
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Dispose(true);
        }
    }

    protected override void FreeUnmanagedResources()
    {
        // The native reactor is deleted before the handle is freed, so it never holds a pointer to
        // a released handle. Nulling the field makes a second call skip this step.
        if (m_nativeMouseReactor != null)
        {
            global::Module1.IGateMouseClickReactor_Delete(m_nativeMouseReactor);
            m_nativeMouseReactor = null;
        }
        // IsAllocated is false when the constructor failed before Alloc, for example on a null
        // argument, so that cleanup skips the free.
        if (m_handle.IsAllocated)
            m_handle.Free();
    }
}
