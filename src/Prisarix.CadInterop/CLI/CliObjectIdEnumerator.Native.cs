/*
 * Walks a native object-id iterator as an enumerator. The first MoveNext reads the iterator where
 * it starts, and later calls step it first. Each call returns true until the iterator is done, and
 * a null iterator enumerates nothing.
 */
namespace Prisarix.CadInterop.CLI
{
    internal partial class CliObjectIdEnumerator
    {
        #region IEnumerator Members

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
                global::Module1.IGateDbObjectIterator_Step(m_iterator);
            }

            return !global::Module1.IGateDbObjectIterator_Done(m_iterator);
        }

        public unsafe ObjectId Current
        {
            get { return new ObjectId(global::Module1.IGateDbObjectIterator_ObjectId(m_iterator)); }
        }

        #endregion IEnumerator Members
    }
}
