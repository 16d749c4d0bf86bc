// Stand-in CAD: base of the in-memory objects that stand behind native pointers.
namespace StandInCad
{
    /// <summary>
    /// An object of the stand-in CAD as native code sees it: a block from Module1.@new
    /// whose first eight bytes hold a GCHandle of this object. The block is made on
    /// first use and kept, so the same object always has the same pointer.
    /// </summary>
    internal abstract class NativeObject
    {
        private nint m_pointer;
        private readonly ulong m_size;

        protected NativeObject(ulong size)
        {
            m_size = size;
        }

        internal unsafe T* Native<T>() where T : unmanaged
        {
            if (m_pointer == 0)
            {
                void* block = Module1.@new(m_size);
                Module1.Attach(block, this);
                m_pointer = (nint)block;
            }
            return (T*)m_pointer;
        }

        internal unsafe void ReleaseNative()
        {
            if (m_pointer != 0)
            {
                Module1.delete((void*)m_pointer, m_size);
                m_pointer = 0;
            }
        }
    }
}
