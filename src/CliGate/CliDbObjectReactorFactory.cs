using Prisarix.CadInterop;
using Prisarix.Scaffolding;
using Native = CLI;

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
        var needsDispose = false;
        try
        {
            Guard.ThrowIf.Argument.IsNull(environmentProvider, "environmentProvider");
            Guard.ThrowIf.Argument.IsNull(managedDbObjectReactorFactory, "managedDbObjectReactorFactory");
            Guard.ThrowIf.Argument.IsNull(objectMapping, "objectMapping");
            needsDispose = true;
        }
        finally
        {
            if (!needsDispose)
                Dispose(true);
        }
    }
}
