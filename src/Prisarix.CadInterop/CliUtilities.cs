/*
 * Builds native lifetime reactors that call back into managed caching factories. One reactor
 * removes a destroyed database from CadDatabaseCachingFactory, and the other removes a destroyed
 * document from CadDocumentCachingFactory. Instance is one shared object.
 */
namespace Prisarix.CadInterop;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal sealed unsafe class CliUtilities
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private delegate void DatabaseDestroyedDelegate(IGateCadDatabase* database);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private delegate void DocumentDestroyedDelegate(Native.ICadDocument* document);

    private readonly List<Delegate> m_callbacks = new List<Delegate>();

    internal static CliUtilities Instance { get; } = new CliUtilities();

    internal CadDatabaseLifetimeReactor* CreateCadDatabaseLifetimeReactor(CadDatabaseCachingFactory cadDatabaseCachingFactory)
    {
        Guard.ThrowIf.Argument.IsNull(cadDatabaseCachingFactory, nameof(cadDatabaseCachingFactory));
        DatabaseDestroyedDelegate callback = cadDatabaseCachingFactory.Remove;
        // The list keeps the delegate reachable while native code holds its function pointer. It
        // grows by one entry per reactor and is never emptied here.
        m_callbacks.Add(callback);

        // The native block is allocated with a fixed size and constructed in place around the
        // callback pointer.
        var reactor = (CadDatabaseLifetimeReactor*)global::Module1.@new(40);
        return global::Module1.ConstructCliCadDatabaseLifetimeReactor(reactor, Marshal.GetFunctionPointerForDelegate(callback));
    }

    internal DbObjectLifetimeReactor* CreateDbObjectLifetimeReactor(CadDocumentCachingFactory cadDocumentCachingFactory)
    {
        Guard.ThrowIf.Argument.IsNull(cadDocumentCachingFactory, nameof(cadDocumentCachingFactory));
        DocumentDestroyedDelegate callback = cadDocumentCachingFactory.Remove;
        m_callbacks.Add(callback);

        var reactor = (DbObjectLifetimeReactor*)global::Module1.@new(32);
        return global::Module1.ConstructCliDbObjectLifetimeReactor(reactor, Marshal.GetFunctionPointerForDelegate(callback));
    }
}
