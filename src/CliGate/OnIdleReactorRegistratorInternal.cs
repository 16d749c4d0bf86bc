using Native = CLI; 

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
}
