/*
 * Holds native primitives-factory and MText cookie-factory pointers for the managed IMTextCreator.
 * Both pointers must be non-null; if either check fails, the constructor disposes the partly built
 * instance and the exception propagates to the caller.
 */
using Prisarix.CadInterop.Objects.Primitives.MText;
using Prisarix.Scaffolding;

internal unsafe sealed class MTextCreatorInternal : Disposable, IMTextCreator
{
    private Native.ICadPrimitivesFactory *m_cadPrimitivesFactory;
    private Native.IDbMTextCookieFactory *m_dbMTextCookieFactory;

    internal MTextCreatorInternal(Native.ICadPrimitivesFactory *cadPrimitivesFactory,
        Native.IDbMTextCookieFactory *dbMTextCookieFactory)
    {
        this.m_cadPrimitivesFactory = cadPrimitivesFactory;
        this.m_dbMTextCookieFactory = dbMTextCookieFactory;
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNullPointer(cadPrimitivesFactory, "cadPrimitivesFactory");
            Guard.ThrowIf.Argument.IsNullPointer(dbMTextCookieFactory, "dbMTextCookieFactory");
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Dispose(true);
        }
    }
}
