/*
 * Declares the managed views of CAD database objects: a read-only view with the wrapped native
 * object and its open state, a writable view that can close the object and suspend undo recording,
 * and an entity marker. UndoRecordingCookie makes undo suspension a disposable scope: its
 * constructor switches recording off on the native object, and its release switches recording back
 * on.
 */
using System;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.Objects
{
    public interface INativeObjectWrapper
    {
    }

    public interface ICadDbObjectReadOnly
    {
        INativeObjectWrapper NativeObject { get; }

        bool IsOpen { get; }

        int OpenCount { get; }
    }

    public interface ICadDbObject : ICadDbObjectReadOnly
    {
        UndoRecordingCookie DisableUndoRecording();

        void Close();
    }

    public interface ICadDbEntity : ICadDbObject
    {
    }

    internal interface ICadDbObjectInternal
    {
        void WasOpened();
    }

    public sealed class UndoRecordingCookie : Disposable
    {
        private unsafe IGateCadDbObject* m_object;

        internal unsafe UndoRecordingCookie(ICadDbObject dbObject)
        {
            bool constructed = false;
            try
            {
                Guard.ThrowIf.Argument.IsNull(dbObject, nameof(dbObject));
                // NativeObject must be a NativeObjectWrapper, or the cast throws before any native
                // call.
                IGateCadDbObject* nativeObject = ((NativeObjectWrapper)dbObject.NativeObject).ToPointer();
                Throw.IfFail(global::Module1.IGateCadDbObject_DisableUndoRecording(nativeObject, true));
                // This is set only after disabling succeeded, so a release re-enables recording
                // only where it was disabled.
                m_object = nativeObject;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Dispose(true);
                }
            }
        }

        protected sealed override unsafe void FreeUnmanagedResources()
        {
            if (m_object != null)
            {
                Throw.IfFail(global::Module1.IGateCadDbObject_DisableUndoRecording(m_object, false));
                // Clearing the field means a second release does not switch recording on again.
                m_object = null;
            }
        }
    }

    internal sealed class CadDatabaseCookie
    {
    }
}

namespace Prisarix.CadInterop.Objects.CustomObjects
{
    internal interface IDbObjectController
    {
    }

    internal interface IDbEntityController : IDbObjectController
    {
    }
}
