// Stand-in CAD: an iterator over a snapshot of the CAD's items (documents, object ids, id pairs).
using System.Collections.Generic;

namespace StandInCad
{
    internal sealed class Iterator<T> : NativeObject
    {
        private readonly List<T> m_items;
        private int m_position;

        internal Iterator(IEnumerable<T> items) : base(8)
        {
            m_items = new List<T>(items);
        }

        internal bool Done => m_position >= m_items.Count;

        internal void Step()
        {
            m_position++;
        }

        internal T Item => m_items[m_position];
    }
}
