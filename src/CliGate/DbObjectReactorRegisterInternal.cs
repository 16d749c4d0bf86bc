/*
 * Keeps the managed side of object reactors that are registered with a native listener register.
 * AddReactor creates a native reactor through CliDbObjectReactorFactory and stores it, wrapped,
 * together with a delete callback under the database object, then registers both with the native
 * side. RemoveWrapper is reached through that callback or after a failed registration; it finds
 * the entry by native pointer, drops both dictionary entries and deletes the reactor. Both
 * dictionaries share the same keys, so each object carries at most one reactor at a time.
 */
using System;
using Prisarix;
using Prisarix.Scaffolding;
using Prisarix.CadInterop.Exceptions;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Services;
using System.Collections.Generic;
using Prisarix.CadInterop.Reactors.ObjectReactors;
using Prisarix.CadInterop.Objects.Primitives;
using System.Runtime.InteropServices;
using Prisarix.CadInterop;

internal unsafe sealed class DbObjectReactorRegisterInternal : Disposable, IDbObjectReactorRegister
{
    private Native.IDbObjectReactorListenerRegister *m_listenerRegister;
    private CliDbObjectReactorFactory m_cliDbObjectReactorFactory;
    private Dictionary<ICadDbObjectReadOnly, DbObjectReactorWrapper> m_registeredReactors;
    private Dictionary<ICadDbObjectReadOnly, DeleteCallbackDelegate> m_registeredDeleteCallbacks;

    internal DbObjectReactorRegisterInternal(
        Native.IDbObjectReactorListenerRegister *listenerRegister,
        CliDbObjectReactorFactory cliDbObjectReactorFactory)
    {
        this.m_listenerRegister = listenerRegister;
        this.m_cliDbObjectReactorFactory = cliDbObjectReactorFactory;
        m_registeredReactors = new Dictionary<ICadDbObjectReadOnly, DbObjectReactorWrapper>();
        m_registeredDeleteCallbacks = new Dictionary<ICadDbObjectReadOnly, DeleteCallbackDelegate>();
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNullPointer(listenerRegister, "listenerRegister");
            Guard.ThrowIf.Argument.IsNull(cliDbObjectReactorFactory, "cliDbObjectReactorFactory");
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Dispose(true);
        }
    }

    protected override sealed void FreeManagedResources()
    {

        // Disposing while any reactor is still registered throws, so every reactor has to be
        // removed through RemoveWrapper first.
        if (m_registeredReactors.Count > 0)
            throw new System.InvalidOperationException("Some reactors are still registered");
    }

    /// <summary>
    /// Cdecl is the calling convention exposed by the function pointer built from this delegate and
    /// handed to native code.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private delegate void DeleteCallbackDelegate(CLI.IDbObjectReactor* reactor);

    public void AddReactor(ICadDbObjectReadOnly dbObject, IDbObjectReactor reactor)
    {
        Guard.ThrowIf.Argument.IsNull(dbObject, "dbObject");
        Guard.ThrowIf.Argument.IsNull(reactor, "reactor");
        ThrowIfDisposed();
        // Storing the delegate in m_registeredDeleteCallbacks keeps it reachable; the function
        // pointer given to native code stays valid only while the delegate is not collected.
        DeleteCallbackDelegate deleteCallback = RemoveWrapper;
        // Dictionary.Add throws ArgumentException for an object that already has an entry, and it
        // does so before any native reactor is created.
        m_registeredDeleteCallbacks.Add(dbObject, deleteCallback);
        DbObjectReactor *cliReactor = m_cliDbObjectReactorFactory.Create(reactor);
        m_registeredReactors.Add(dbObject, new DbObjectReactorWrapper(cliReactor));
        try
        {
            Throw.IfFail(global::Module1.IDbObjectReactorListenerRegister_AddReactor(m_listenerRegister,
                ((NativeObjectWrapper)dbObject.NativeObject).ToPointer(), (CLI.IDbObjectReactor*)cliReactor,
                Marshal.GetFunctionPointerForDelegate(deleteCallback)));
        }
        catch
        {
            // On failure the entries just added are removed and the native reactor is deleted
            // before the exception is rethrown, leaving both dictionaries as they were.
            RemoveWrapper((CLI.IDbObjectReactor*)cliReactor);
            throw;
        }
    }

    internal void RemoveWrapper(CLI.IDbObjectReactor *reactor)
    {
        ICadDbObjectReadOnly key = null;
        DbObjectReactor *cliReactor = null;
        Guard.ThrowIf.Argument.IsNullPointer(reactor, "reactor");
        ThrowIfDisposed();
        // The search is linear in the number of registered reactors and matches by pointer
        // identity, since the callback supplies only the native pointer.
        using (Dictionary<ICadDbObjectReadOnly, DbObjectReactorWrapper>.Enumerator enumerator = m_registeredReactors.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                KeyValuePair<ICadDbObjectReadOnly, DbObjectReactorWrapper> entry = enumerator.Current;
                var wrapper = entry.Value;
                if (wrapper.CliReactor() == reactor)
                {
                    cliReactor = wrapper.CliReactor();
                    key = entry.Key;
                    break;
                }
            }
        }
        if (cliReactor != null)
        {
            m_registeredReactors.Remove(key);
            m_registeredDeleteCallbacks.Remove(key);
            m_cliDbObjectReactorFactory.Delete(cliReactor);
        }
        else
        {
            // An unknown pointer, including one that was already removed, throws here.
            throw new System.InvalidOperationException("Can't find cli reactor in registered reactors");
        }
    }
}
