/*
 * Holds a native glyph factory pointer together with an environment provider and a logger, all
 * validated as non-null when constructed.
 */
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
    internal sealed class GiGlyphFactory: Disposable
    {
        private unsafe Native.IGiGlyphFactory* m_glyphFactory;
        private CadEnvironmentInternalProvider m_environmentProvider;
        private Prisarix.Common.Logging.ILogger m_logger;

        internal unsafe GiGlyphFactory(Native.IGiGlyphFactory* glyphFactory, CadEnvironmentInternalProvider environmentProvider, Prisarix.Common.Logging.ILogger logger)
        {
            m_glyphFactory = glyphFactory;
            m_environmentProvider = environmentProvider;
            m_logger = logger;
            // If any of the three guards throws, Dispose(true) runs on the partly built instance
            // before the exception propagates.
            bool constructed = false;
            try
            {
                

                Guard.ThrowIf.Argument.IsNullPointer(glyphFactory, nameof(glyphFactory));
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
