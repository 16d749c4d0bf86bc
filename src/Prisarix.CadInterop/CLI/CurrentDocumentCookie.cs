/*
 * Makes a document current for the cookie's lifetime, and makes the previous document current
 * again on disposal.
 */
using Prisarix.CadInterop.Services;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CurrentDocumentCookie : Disposable, ICurrentDocumentCookie
    {
        private CadDocument m_newDocument;
        private CadDocument m_previousDocument;

        internal CurrentDocumentCookie(CadDocument newDocument, CadDocument previousDocument)
        {
            m_newDocument = newDocument;
            m_previousDocument = previousDocument;

            bool constructed = false;

            try
            {
                Guard.ThrowIf.Argument.IsNull(newDocument, "newDocument");

                // Nothing switches when both arguments are the same document, and MakeCurrent gets
                // true only when there was no previous document.
                if (m_newDocument != m_previousDocument)
                    m_newDocument.MakeCurrent(m_previousDocument == null);

                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Dispose(true);
            }
        }

        protected override sealed void FreeManagedResources()
        {
            // Mirrors the constructor, so nothing is restored when there is no previous document
            // or it is the same document. With previous document A and new document B, the
            // constructor made B current and this call makes A current again.
            if ((m_newDocument != m_previousDocument) && (m_previousDocument != null))
            {
                // Make the previous document current
                m_previousDocument.MakeCurrent(false);
            }
        }
    }
}
