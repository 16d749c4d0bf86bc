using Prisarix.CadInterop.Reactors.ApplicationReactors;
using Prisarix.Common;
using Prisarix.Common.Logging;
using Prisarix.CadInterop;
using Prisarix.CadInterop.Reactors.ObjectReactors;
using Prisarix.Scaffolding;

internal unsafe sealed class DocManagerReactorControllerFactory : Disposable, IDocManagerReactorControllerFactory
{
    private Native.IDocManagerReactor *m_reactor;

    internal DocManagerReactorControllerFactory(Native.IDocManagerReactor *reactor)
    {
        this.m_reactor = reactor;
        // This is set after the guard. A null reactor throws, and the finally then disposes this
        // partly built instance.
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNullPointer(reactor, "reactor");
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Dispose(true);
        }
    }

    #region IDocManagerReactorControllerFactory Members

    /// <summary>
    /// Creates <see cref="IDocManagerReactorController"/>.
    /// </summary>
    /// <exception cref="ObjectDisposedException">
    /// This instance has been disposed and cannot accept any calls anymore
    /// </exception>
    /// <returns>
    /// Newly created instance of <see cref="IDocManagerReactorController"/>. 
    /// This value cannot be <see langword="null"/>
    /// </returns>
    public IDocManagerReactorControllerInternal Create()
    {
        ThrowIfDisposed();
        // Each call returns a new controller. All of them wrap the same native reactor pointer
        // held by this factory.
        return new DocManagerReactorController(m_reactor);
    }

    #endregion
}
