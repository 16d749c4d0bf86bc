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
    }
}
