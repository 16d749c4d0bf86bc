/*
 * Connects to the CAD environment through the reactor, hands out native services by type, and
 * releases the environment when disposed.
 */
namespace Prisarix.CadInterop;

using Prisarix.CadInterop.Exceptions;
using Prisarix.Scaffolding;

internal sealed unsafe class CadEnvironmentInternalProvider : Disposable
{
    private Native.ICadEnvironment* m_environment;

    internal CadEnvironmentInternalProvider(CLI_CadEnvironmentReactor* environmentReactor)
    {
        bool constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNullPointer(environmentReactor, nameof(environmentReactor));

            // The pointer lands in a local and reaches the field only after Throw.IfFail passes. A
            // failed connect therefore leaves m_environment null, and nothing is released.
            Native.ICadEnvironment* environment = null;
            Throw.IfFail(global::Module1.CLI_CadEnvironmentReactor_Connect(environmentReactor, &environment));
            m_environment = environment;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Dispose(true);
            }
        }
    }

    internal T* Service<T>() where T : unmanaged
    {
        ThrowIfDisposed();
        // Services are looked up by the type's simple name: Service<Native.ICadCommandManager>()
        // asks for "ICadCommandManager".
        T* service = (T*)global::Module1.ICadEnvironment_Service(m_environment, typeof(T).Name);
        if (service == null)
        {
            // A null service is never returned; it is reported as the CAD application not running.
            throw new CadApplicationNotRunningException();
        }
        return service;
    }

    protected override void FreeUnmanagedResources()
    {
        if (m_environment != null)
        {
            global::Module1.ICadEnvironment_Release(m_environment);
            m_environment = null;
        }
    }
}
