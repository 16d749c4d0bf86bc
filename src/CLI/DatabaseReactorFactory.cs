/*
 * Allocates, constructs and destroys native database reactors bound to a managed
 * DatabaseReactorInternal. Create reserves memory with Module1.@new and constructs the reactor in
 * place with the managed reactor, the database caching factory and the object mapping. It returns
 * the result as a CLI.IDatabaseReactor pointer. Delete runs the destructor and frees the memory,
 * and every pointer Create returns must be released through Delete.
 */
using System.Runtime.CompilerServices;

using Guard;

using Prisarix.Scaffolding;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Reactors.DatabaseReactors;

using Prisarix.CadInterop.Objects.Primitives;

internal sealed class DatabaseReactorFactory : Disposable
{
    #region Fields
    private ICadDatabaseCachingFactory m_cadDatabaseCachingFactory;
    private IObjectMapping m_objectMapping;
    #endregion

    #region Initialization and termination
    internal DatabaseReactorFactory(
        ICadDatabaseCachingFactory cadDatabaseCachingFactory,
        IObjectMapping objectMapping)
    {
        m_cadDatabaseCachingFactory = cadDatabaseCachingFactory;
        m_objectMapping = objectMapping;

        // When exception occurs in constructor dispose must be called
        // to unwind all initialized members.
        bool completed = false;
        try
        {
            ThrowIf.Argument.IsNull<ICadDatabaseCachingFactory>(cadDatabaseCachingFactory, "cadDatabaseCachingFactory");
            ThrowIf.Argument.IsNull<IObjectMapping>(objectMapping, "objectMapping");

            completed = true;
        }
        finally
        {
            if (!completed)
            {
                Dispose(true);
            }
        }
    }
    #endregion

    #region Methods
    internal unsafe CLI.IDatabaseReactor* Create(DatabaseReactorInternal databaseReactorInternal)
    {
        // The argument is checked before disposal, so a null argument is reported even on a
        // disposed factory.
        ThrowIf.Argument.IsNull<DatabaseReactorInternal>(databaseReactorInternal, "databaseReactorInternal");
        ThrowIfDisposed();

        // Allocate instance
        DatabaseReactor* reactor = (DatabaseReactor*)global::Module1.@new(32);

        // When exception occurs in function dispose must be called
        // to unwind all initialized members.
        bool completed = false;
        try
        {
            // Initialize instance
            if (reactor != null)
            {
                // If construction throws, completed stays false and the finally block frees the
                // raw memory without a destructor, because no object was built.
                DatabaseReactor* result = global::Module1.ConstructDatabaseReactor(reactor, databaseReactorInternal, m_cadDatabaseCachingFactory, m_objectMapping);
                completed = true;

                return (CLI.IDatabaseReactor*)result;
            }
            else
            {
                // A failed allocation returns null without constructing anything. Setting
                // completed keeps the finally block from freeing a null pointer.
                completed = true;
                return null;
            }
        }
        finally
        {
            // If exception occured call delete
            if (!completed)
            {
                // Uses the same size argument, 32, as the allocation and Delete, and all three
                // must agree.
                global::Module1.delete(reactor, 32);
            }
        }
    }

    internal unsafe void Delete(CLI.IDatabaseReactor* reactor)
    {
        ThrowIf.Argument.IsNullPointer(reactor, "reactor");

        // The pointer must come from Create, since it is cast back to DatabaseReactor. There is no
        // ThrowIfDisposed here, so a CliCadDatabase can still release its reactor after this
        // factory is disposed.
        global::Module1.DestructDatabaseReactor((DatabaseReactor*)reactor);
        global::Module1.delete(reactor, 32);
    }
    #endregion
}
