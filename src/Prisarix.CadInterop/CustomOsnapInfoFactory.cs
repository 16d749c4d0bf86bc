/*
 * Holds a native custom snap info factory pointer together with an environment provider and a
 * logger.
 */
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
    internal sealed class CustomOsnapInfoFactory: Disposable
    {
        private unsafe Native.ICustomOsnapInfoFactory* m_customOsnapInfoFactory;
        private CadEnvironmentInternalProvider m_environmentProvider;
        private Prisarix.Common.Logging.ILogger m_logger;

        internal unsafe CustomOsnapInfoFactory(Native.ICustomOsnapInfoFactory* customOsnapInfoFactory, CadEnvironmentInternalProvider environmentProvider, Prisarix.Common.Logging.ILogger logger)
        {
            m_customOsnapInfoFactory = customOsnapInfoFactory;
            m_environmentProvider = environmentProvider;
            m_logger = logger;
            // Each of the three arguments is checked in order. If one is null, the partly built
            // instance is disposed and the guard's exception is rethrown.
            bool constructed = false;
            try
            {
                

                Guard.ThrowIf.Argument.IsNullPointer(customOsnapInfoFactory, nameof(customOsnapInfoFactory));
                Guard.ThrowIf.Argument.IsNull(environmentProvider, nameof(environmentProvider));
                Guard.ThrowIf.Argument.IsNull(logger, nameof(logger));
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
