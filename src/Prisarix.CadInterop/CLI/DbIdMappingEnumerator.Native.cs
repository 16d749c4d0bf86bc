/*
 * Walks a native id-mapping iterator as an enumerator of key/value id pairs. MoveNext steps only
 * from its second call on, so a mapping of two pairs gives true, true, false, and a null iterator
 * gives false at once. Current reads the key and value at the current position into a DbIdPair.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal partial class DbIdMappingEnumerator
    {
        #region IEnumerator<DbIdPair> Members

        public unsafe bool MoveNext()
        {
            if (m_iterator == null)
            {
                return false;
            }

            if (m_firstMoveNext)
            {
                m_firstMoveNext = false;
            }
            else
            {
                global::Module1.IDbIdMappingIterator_Step(m_iterator);
            }

            return !global::Module1.IDbIdMappingIterator_Done(m_iterator);
        }

        public unsafe DbIdPair Current
        {
            get
            {
                return new DbIdPair(new ObjectId(global::Module1.IDbIdMappingIterator_Key(m_iterator)),
                                    new ObjectId(global::Module1.IDbIdMappingIterator_Value(m_iterator)));
            }
        }

        #endregion IEnumerator<DbIdPair> Members
    }
}
