/*
 * Wraps a native window manager pointer behind ICadWindowManager. The constructor only stores the
 * pointer and checks it for null, calling Dispose(true) and rethrowing if the check fails.
 */
using Prisarix.CadInterop.Services;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
    internal sealed class CadWindowManagerInternal: Disposable, ICadWindowManager
    {
        private unsafe Native.ICadWindowManager* m_cadWindowManager;

        internal unsafe CadWindowManagerInternal(Native.ICadWindowManager* cadWindowManager)
        {
            m_cadWindowManager = cadWindowManager;
            bool constructed = false;
            try
            {
                

                Guard.ThrowIf.Argument.IsNullPointer(cadWindowManager, nameof(cadWindowManager));
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Dispose(true);
                }
            }
        }



    }
}
