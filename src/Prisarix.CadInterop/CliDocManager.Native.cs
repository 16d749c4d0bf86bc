/*
 * Reads the native document manager: it returns the current document as a cached managed wrapper
 * and wraps the calls that create and delete document iterators.
 */
namespace Prisarix.CadInterop
{
    internal sealed partial class CliDocManager
    {
        internal unsafe CadDocument CurrentDocument()
        {
            ThrowIfDisposed();

            Native.ICadDocument* document = global::Module1.IGateDocManager_CurrentDocument(m_docManager);
            // When there is no current document, the method returns null rather than a wrapper.
            return document == null ? null : m_cadDocumentCachingFactory.Get(document);
        }

        /// <summary>
        /// Iterators made here are deleted through the same manager by DeleteDocumentIterator.
        /// </summary>
        private unsafe Native.IDocumentIterator* CreateDocumentIterator()
        {
            return global::Module1.IGateDocManager_NewDocumentIterator(m_docManager);
        }

        private unsafe void DeleteDocumentIterator(Native.IDocumentIterator* iterator)
        {
            global::Module1.IGateDocManager_DeleteDocumentIterator(m_docManager, iterator);
        }
    }
}
