/*
 * Holds a native jig-factory pointer and the managed primitives factory for the managed
 * IJigFactory, disposing itself if construction fails.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Jiging;
using Prisarix.Scaffolding;
using Prisarix.CadInterop;

internal unsafe sealed class JigFactoryInternal : Disposable, IJigFactory
{
    private Native.IJigFactory *m_jigFactory;
    private ICadPrimitivesFactoryInternal m_cadPrimitivesFactoryInternal;

    internal JigFactoryInternal(Native.IJigFactory *jigFactory,
        ICadPrimitivesFactoryInternal cadPrimitivesFactoryInternal)
    {
        this.m_jigFactory = jigFactory;
        this.m_cadPrimitivesFactoryInternal = cadPrimitivesFactoryInternal;
        var constructed = false;
        try
        {
            // Only the primitives factory must be non-null for construction to succeed; the native
            // pointer is stored as given.
            Guard.ThrowIf.Argument.IsNull(cadPrimitivesFactoryInternal, "cadPrimitivesFactoryInternal");
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Dispose(true);
        }
    }
                  
}
