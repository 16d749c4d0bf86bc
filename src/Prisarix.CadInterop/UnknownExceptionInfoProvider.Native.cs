/*
 * Keeps one static pointer to the native unknown-exception info provider.
 */
namespace Prisarix.CadInterop
{
    internal static partial class UnknownExceptionInfoProvider
    {
        private static unsafe Native.IUnknownExceptionInfoProvider* s_nativeProvider;
    }
}
