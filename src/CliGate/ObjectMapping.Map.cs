/*
 * Maps a native CAD object pointer to its managed object. A native object that carries a bridge
 * implementation resolves to the managed object stored there, and any other object gets a wrapper
 * from the CadObjectFactory. Map casts the result to T, while TryMap tests it.
 */
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.CustomObjects;
using System.Runtime.InteropServices;

internal unsafe sealed partial class ObjectMapping
{
    private CadObjectFactory m_cadObjectFactory;

    internal ObjectMapping(CadObjectFactory cadObjectFactory)
    {
        m_cadObjectFactory = cadObjectFactory;
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNull(cadObjectFactory, "cadObjectFactory");
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Dispose(true);
        }
    }

    public T Map<T>(IGateCadDbObject *obj) where T : ICadDbObject
    {
        ThrowIfDisposed();
        return (T)MapInternal(obj);
    }

    /// <summary>
    /// The bool crosses to native callers as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool TryMap<T>(IGateCadDbObject *obj, ref T mappedObject) where T : ICadDbObject
    {
        ThrowIfDisposed();
        var dbObject = MapInternal(obj);
        // A type mismatch gives false and default(T) instead of throwing, but a null pointer or an
        // unset factory field still throws.
        mappedObject = dbObject is T mapped ? mapped : default(T);
        return dbObject is T;
    }

    private ICadDbObject MapInternal(IGateCadDbObject *obj)
    {
        Guard.ThrowIf.Argument.IsNullPointer(obj, "obj");
        CliCadDbObject* implementation = global::Module1.IGateCadDbObject_Implementation(obj);
        if (implementation != null)
        {
            Guard.ThrowIf.Field.IsNull(m_cadPrimitivesFactoryInternal, "m_cadPrimitivesFactoryInternal");
            return m_cadPrimitivesFactoryInternal.GetCustomObject(implementation);
        }
        return m_cadObjectFactory.Create(obj);
    }
}
