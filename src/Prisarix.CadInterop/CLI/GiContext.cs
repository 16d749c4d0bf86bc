/*
 * Disposable wrapper that keeps a native graphics context pointer, stored without any null check.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class GiContext : Disposable, IGiContext
    {
        private unsafe Native.IGiContext* m_giContext;

        internal unsafe GiContext(Native.IGiContext* giContext)
        {
            m_giContext = giContext;
        }
    }
}
