/*
 * Produces internal custom snap modes: each Create call asks the native mode factory for a new
 * native mode and pairs it with the caller's ICustomOsnapMode.
 */
using Prisarix.CadInterop.CustomOsnapMode;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
    internal sealed class CustomOsnapModeFactory : Disposable
    {
        private unsafe Native.ICustomOsnapModeFactory* m_customOsnapModeFactory;
        
        internal unsafe CustomOsnapModeFactory(Native.ICustomOsnapModeFactory* customOsnapModeFactory)
        {
            m_customOsnapModeFactory = customOsnapModeFactory;
           
            bool constructed = false;
            try
            {


                // If the pointer is null, the instance is disposed in the finally block before the
                // guard's exception reaches the caller.
                Guard.ThrowIf.Argument.IsNullPointer(customOsnapModeFactory, nameof(customOsnapModeFactory));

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

        internal unsafe CustomOsnapModeInternal Create(ICustomOsnapMode customOsnapMode)
        {
            base.ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(customOsnapMode, nameof(customOsnapMode));
            // The native result is passed straight to the CustomOsnapModeInternal constructor, so
            // a new native mode is requested on every call, even for the same public mode.
            return new CustomOsnapModeInternal(global::Module1.ICustomOsnapModeFactory_Create(m_customOsnapModeFactory), customOsnapMode);
        }
    }
}
