/*
 * Base classes for managed CAD objects backed by a native object pointer, with an open counter
 * that WasOpened raises and a successful Close lowers.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.Objects.CustomObjects
{
    public abstract class CadDbObjectBase : ICadDbObject, ICadDbObjectInternal
    {
        private NativeObjectWrapper m_nativeObjectWrapper;
        /// <summary>
        /// Counts opens not yet matched by a Close; IsOpen is true while it is above zero.
        /// </summary>
        private int m_openCounter;

        internal unsafe void Attach(IGateCadDbObject* nativeObject)
        {
            m_nativeObjectWrapper = new NativeObjectWrapper(nativeObject);
        }

        internal unsafe IGateCadDbObject* ToCadDbObject()
        {
            return m_nativeObjectWrapper.ToPointer();
        }

        public INativeObjectWrapper NativeObject => m_nativeObjectWrapper;

        public bool IsOpen => m_openCounter > 0;

        public int OpenCount => m_openCounter;

        void ICadDbObjectInternal.WasOpened()
        {
            m_openCounter++;
        }

        public UndoRecordingCookie DisableUndoRecording()
        {
            return new UndoRecordingCookie(this);
        }

        public unsafe void Close()
        {
            Throw.IfFail(global::Module1.IGateCadDbObject_Close(ToCadDbObject()));
            // Decremented only after the native close call and its Throw.IfFail check return, so a
            // failed close leaves the count unchanged.
            m_openCounter--;
        }
    }

    public abstract class CadDbEntityBase : CadDbObjectBase, ICadDbEntity
    {
    }
}
