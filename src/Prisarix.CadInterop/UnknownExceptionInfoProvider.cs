/*
 * Stores a native exception-info provider pointer in shared static state after rejecting a null
 * pointer; each call replaces the previous pointer.
 */
using Prisarix.CadInterop.Exceptions;
using Prisarix.Scaffolding;


namespace Prisarix.CadInterop
{
    internal static partial class UnknownExceptionInfoProvider
    {
        internal static unsafe void SetNativeProvider(Native.IUnknownExceptionInfoProvider* infoProvider)
        {
            Guard.ThrowIf.Argument.IsNullPointer(infoProvider, "infoProvider");

            s_nativeProvider = infoProvider;
        }
    }
}
