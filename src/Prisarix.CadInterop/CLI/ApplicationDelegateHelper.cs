/*
 * Binds a delegate to an optional document. On Invoke, the delegate receives an ApplicationState
 * built from a document cookie, or built from null when no document was given.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class ApplicationDelegateHelper
    {
        #region Members

        private ApplicationContextDelegate m_delegate;
        private ICadDocument m_document;

        #endregion Members

        #region Ctor

        public ApplicationDelegateHelper(ApplicationContextDelegate applicationDelegate, ICadDocument document)
        {
            m_delegate = applicationDelegate;
            m_document = document;
        }

        #endregion Ctor

        #region Methods

        public void Invoke()
        {
            // With a document, the cookie lives only for the delegate call, because the using
            // declaration disposes it when Invoke returns or the delegate throws. Neither field is
            // null-checked, so Invoke needs a non-null delegate.
            if (m_document != null)
            {
                using CadDocumentCookie cookie = new CadDocumentCookie(m_document, true);

                ApplicationState context = new ApplicationState(cookie);

                m_delegate(context);
            }
            else
            {
                ApplicationState context = new ApplicationState(null);

                m_delegate(context);
            }
        }

        #endregion Methods
    }
}
