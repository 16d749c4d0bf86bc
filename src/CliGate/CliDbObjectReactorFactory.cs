/*
 * Pairs each client object reactor with a managed reactor and a natively allocated DbObjectReactor
 * that wraps it. Create takes a managed reactor from ManagedDbObjectReactorFactory, initializes it
 * with the client reactor and constructs the native object in a 32-byte block; Delete undoes both
 * halves. Nothing here tracks the pointers, so callers must hand every pointer from Create back to
 * Delete.
 */
using Prisarix.CadInterop;
using Prisarix.CadInterop.Reactors.ObjectReactors;
using Prisarix.Scaffolding;

internal unsafe sealed class CliDbObjectReactorFactory : Disposable
{
    private CadEnvironmentInternalProvider m_environmentProvider;
    private ManagedDbObjectReactorFactory m_managedDbObjectReactorFactory;
    private IObjectMapping m_objectMapping;

    internal CliDbObjectReactorFactory(CadEnvironmentInternalProvider environmentProvider,
        ManagedDbObjectReactorFactory managedDbObjectReactorFactory, IObjectMapping objectMapping)
    {
        this.m_environmentProvider = environmentProvider;
        this.m_managedDbObjectReactorFactory = managedDbObjectReactorFactory;
        this.m_objectMapping = objectMapping;
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNull(environmentProvider, "environmentProvider");
            Guard.ThrowIf.Argument.IsNull(managedDbObjectReactorFactory, "managedDbObjectReactorFactory");
            Guard.ThrowIf.Argument.IsNull(objectMapping, "objectMapping");
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Dispose(true);
        }
    }

    internal DbObjectReactor* Create(IDbObjectReactor reactor)
    {
        ThrowIfDisposed();
        Guard.ThrowIf.Argument.IsNull(reactor, "reactor");
        DbObjectReactorInternal managedReactor = m_managedDbObjectReactorFactory.Create();
        managedReactor.InitializeReactor(reactor);
        // The native reactor is built around the managed reactor and the object mapping; the
        // caller owns the returned pointer.
        return global::Module1.ConstructDbObjectReactor((DbObjectReactor*)global::Module1.@new(32), managedReactor, m_objectMapping);
    }

    internal void Delete(DbObjectReactor* reactor)
    {
        Guard.ThrowIf.Argument.IsNullPointer(reactor, "reactor");
        // The managed reactor is read out of the native one before the native block is freed,
        // because it cannot be reached afterwards. The size given to delete matches the one
        // allocated in Create.
        m_managedDbObjectReactorFactory.Delete(global::Module1.DbObjectReactor_ManagedReactor(reactor));
        global::Module1.delete(reactor, 32);
    }
}
