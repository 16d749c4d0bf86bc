/*
 * Walks a native document iterator. The first MoveNext does not step and later calls do, each
 * returning true until the iterator is done; a null iterator enumerates nothing. Current turns the
 * native document into an ICadDocument through m_documentFactory.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal sealed partial class DocumentEnumerator
    {
        #region IEnumerator implementation

        public unsafe bool MoveNext()
        {
            if (m_iterator == null)
            {
                return false;
            }

            if (m_first)
            {
                m_first = false;
            }
            else
            {
                global::Module1.IDocumentIterator_Step(m_iterator);
            }

            return !global::Module1.IDocumentIterator_Done(m_iterator);
        }

        public unsafe ICadDocument Current
        {
            get { return m_documentFactory.Get(global::Module1.IDocumentIterator_Document(m_iterator)); }
        }

        #endregion
    }
}
