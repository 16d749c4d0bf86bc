using Prisarix.CadInterop.Reactors.ApplicationReactors;
using Prisarix.Common;
using Prisarix.Common.Logging;
using Prisarix.CadInterop;
using Prisarix.CadInterop.Reactors.ObjectReactors;
using Prisarix.Scaffolding;

internal unsafe sealed class QuitReactorControllerFactory : Disposable, IQuitReactorControllerFactory
{
    private Native.IQuitReactor *m_reactor;

    internal QuitReactorControllerFactory(Native.IQuitReactor *reactor)
    {
        this.m_reactor = reactor;
        // This is set after the guard. A null reactor throws, and the finally disposes this partly
        // built instance.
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

    #region IQuitReactorControllerFactory Members

    /// <summary>
    /// Creates <see cref="IQuitReactorController"/>.
    /// </summary>
    /// <exception cref="ObjectDisposedException">
    /// This instance has been disposed and cannot accept any calls anymore
    /// </exception>
    /// <returns>
    /// Newly created instance of <see cref="IQuitReactorController"/>. 
    /// This value cannot be <see langword="null"/>
    /// </returns>
    public IQuitReactorControllerInternal Create()
    {
        ThrowIfDisposed();
        // Each call returns a new controller. All of them wrap the same native reactor pointer
        // held by this factory.
        return new QuitReactorController(m_reactor);
    }

    #endregion
}
