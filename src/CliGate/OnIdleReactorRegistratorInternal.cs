/*
 * Bridges a managed idle reactor to a native one. The constructor keeps OnIdleReactorInternal in a
 * GCHandle and gives the handle's pointer to the native factory. InitializeReactor and
 * ResetReactor attach or detach the client reactor on that managed object, and
 * FreeUnmanagedResources deletes the native reactor before releasing the handle.
 */
using Prisarix.CadInterop.Reactors.ApplicationReactors;
using Prisarix.CadInterop.Services;
using Prisarix.Common;
using Prisarix.CadInterop;
using Prisarix.CadInterop.Reactors;
using Prisarix.CadInterop.Exceptions;
using Prisarix.Scaffolding;
using System.Runtime.InteropServices;

internal unsafe sealed class OnIdleReactorRegistratorInternal : Disposable, IOnIdleReactorRegistrator
{
    private Native.IOnIdleReactor *m_nativeOnIdleReactor;
    private OnIdleReactorInternal m_onIdleReactorInternal;
    private GCHandle m_handle;

    #region IOnIdleReactorRegistrator Members

    public void InitializeReactor(IOnIdleReactor onIdleReactor)
    {
        ThrowIfDisposed();
        Guard.ThrowIf.Argument.IsNull(onIdleReactor, "onIdleReactor");
        m_onIdleReactorInternal.InitializeReactor(onIdleReactor);
    }

    public void ResetReactor()
    {
        ThrowIfDisposed();
        m_onIdleReactorInternal.ResetReactor();
    }

    #endregion

    internal OnIdleReactorRegistratorInternal(OnIdleReactorInternal onIdleReactorInternal)
    {
        this.m_onIdleReactorInternal = onIdleReactorInternal;
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNull(onIdleReactorInternal, "onIdleReactorInternal");
            // A normal GCHandle keeps the managed reactor reachable while native code holds the
            // handle's pointer.
            m_handle = GCHandle.Alloc(onIdleReactorInternal);
            m_nativeOnIdleReactor = global::Module1.NewOnIdleReactor(GCHandle.ToIntPtr(m_handle));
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
        // The native reactor goes first so it never refers to a released handle; the null check
        // and reset make repeated cleanup harmless.
        if (m_nativeOnIdleReactor != null)
        {
            global::Module1.IOnIdleReactor_Delete(m_nativeOnIdleReactor);
            m_nativeOnIdleReactor = null;
        }
        // IsAllocated is false if construction failed before Alloc, so cleanup after a null
        // argument skips the free.
        if (m_handle.IsAllocated)
            m_handle.Free();
    }
}
