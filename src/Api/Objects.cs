using System;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.Objects
{
    /// <summary>Native object behind a database object.</summary>
    public interface INativeObjectWrapper
    {
    }

    /// <summary>What can be read of an opened database object.</summary>
    public interface ICadDbObjectReadOnly
    {
        INativeObjectWrapper NativeObject { get; }

        bool IsOpen { get; }

        int OpenCount { get; }
    }

    /// <summary>An opened database object.</summary>
    public interface ICadDbObject : ICadDbObjectReadOnly
    {
        UndoRecordingCookie DisableUndoRecording();

        void Close();
    }

    /// <summary>An opened database entity.</summary>
    public interface ICadDbEntity : ICadDbObject
    {
    }

    internal interface ICadDbObjectInternal
    {
        void WasOpened();
    }

    /// <summary>Keeps the CAD from recording undo for an object until it is disposed.</summary>
    public sealed class UndoRecordingCookie : Disposable
    {
        private unsafe IGateCadDbObject* m_object;

        internal unsafe UndoRecordingCookie(ICadDbObject dbObject)
        {
            bool constructed = false;
            try
            {
                Guard.ThrowIf.Argument.IsNull(dbObject, nameof(dbObject));
                m_object = ((NativeObjectWrapper)dbObject.NativeObject).ToPointer();
                Throw.IfFail(global::Module1.IGateCadDbObject_DisableUndoRecording(m_object, true));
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
                m_object = null;
            }
        }
    }

    /// <summary>Keeps the database of an opened object.</summary>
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
