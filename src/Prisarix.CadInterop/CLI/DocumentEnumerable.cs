/*
 * Supplies documents by creating a fresh DocumentEnumerator for each GetEnumerator call. Each
 * enumerator creates its own native iterator through the stored delegates, and the document
 * factory is passed on to every enumerator.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.Scaffolding;
using System.Collections;
using System.Collections.Generic;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class DocumentEnumerable : IEnumerable<ICadDocument>
    {
        private ICadDocumentCachingFactory m_documentFactory;
        private NewDocumentIteratorDelegate m_createDelegate;
        private DeleteDocumentIteratorDelegate m_deleteDelegate;

        internal DocumentEnumerable(
                                      ICadDocumentCachingFactory documentFactory,
                                      NewDocumentIteratorDelegate createDelegate,
                                      DeleteDocumentIteratorDelegate deleteDelegate
                                   )
        {
            m_documentFactory = documentFactory;
            m_createDelegate = createDelegate;
            m_deleteDelegate = deleteDelegate;

            // All three arguments are required. The fields are set first, but a null argument
            // still makes the constructor throw.
            Guard.ThrowIf.Argument.IsNull(createDelegate, "createDelegate");
            Guard.ThrowIf.Argument.IsNull(deleteDelegate, "deleteDelegate");
            Guard.ThrowIf.Argument.IsNull(documentFactory, "documentFactory");
        }

        #region IEnumerable Members

        public IEnumerator<ICadDocument> GetEnumerator()
        {
            return new DocumentEnumerator(m_createDelegate, m_deleteDelegate, m_documentFactory);
        }

        /// <summary>
        /// Non-generic path, also used by the explicit IEnumerable.GetEnumerator, and both return
        /// the same generic enumerator.
        /// </summary>
        public IEnumerator GetEnumeratorBase()
        {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumeratorBase();
        }

        #endregion
    }
}
