/*
 * Holds an MText cookie pointer together with the cookie factory in a disposable object, and
 * checks that both pointers are non-null during construction.
 */
namespace Prisarix.CadInterop.Objects.Primitives.MText;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using global::Native;
using Prisarix.Scaffolding;

internal sealed unsafe class MTextInternal : Disposable, IMTextInternal
{
    private IDbMTextCookie* m_mTextCookie;
    private IDbMTextCookieFactory* m_dbMTextCookieFactory;

    internal MTextInternal(IDbMTextCookie* mTextCookie, IDbMTextCookieFactory* dbMTextCookieFactory)
    {
        m_mTextCookie = mTextCookie;
        m_dbMTextCookieFactory = dbMTextCookieFactory;
        // This flag lets the finally block tell whether a guard threw or construction finished
        // normally.
        var constructed = false;

        try
        {
            Guard.ThrowIf.Argument.IsNullPointer(mTextCookie, nameof(mTextCookie));
            Guard.ThrowIf.Argument.IsNullPointer(dbMTextCookieFactory, nameof(dbMTextCookieFactory));
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // If either pointer is null, base disposal runs before the exception leaves the
                // constructor, because the caller never gets an instance it could dispose.
                base.Dispose(true);
            }
        }
    }
}
