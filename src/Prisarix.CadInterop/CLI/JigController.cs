/*
 * Wraps a native jig pointer and rejects a null pointer before storing it.
 */
using Prisarix.CadInterop.Jiging;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class JigController : IJigController
    {
        private unsafe Native.IJig* m_jig;

        internal unsafe JigController(Native.IJig* jig)
        {
            Guard.ThrowIf.Argument.IsNullPointer(jig, "jig");
                
            m_jig = jig;
        }
    }
}
