/*
 * Holds a native filer pointer behind IDbFiler. Null is rejected at construction, the pointer is
 * stored only after the check passes, and this class never releases it.
 */
using System.Runtime.CompilerServices;

using Prisarix.CadInterop.Objects.Primitives;

using Prisarix.Scaffolding;

using Guard;

internal sealed class DbFiler : Disposable, IDbFiler
{
    #region Fields
    private unsafe Native.IDbFiler* m_filer;
    #endregion

    #region Initialization and termination
    internal unsafe DbFiler(Native.IDbFiler* filer)
    {
        // When exception occurs in constructor dispose must be called
        // to unwind all initialized members.
        bool completed = false;
        try
        {
            ThrowIf.Argument.IsNullPointer(filer, "filer");
            m_filer = filer;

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
}
