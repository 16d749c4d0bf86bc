/*
 * Wraps a native custom object snap activator pointer behind the public activator interface. Its
 * constructor stores the pointer and rejects null, disposing the half-built instance before the
 * exception escapes.
 */
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
    internal sealed class CustomOsnapActivatorInternal: Disposable, Prisarix.CadInterop.CustomOsnapMode.ICustomOsnapActivator
    {
        private unsafe Native.ICustomOsnapActivator* m_customOsnapActivator;

        internal unsafe CustomOsnapActivatorInternal(Native.ICustomOsnapActivator* customOsnapActivator)
        {
            m_customOsnapActivator = customOsnapActivator;
            bool constructed = false;
            try
            {
                

                Guard.ThrowIf.Argument.IsNullPointer(customOsnapActivator, nameof(customOsnapActivator));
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
