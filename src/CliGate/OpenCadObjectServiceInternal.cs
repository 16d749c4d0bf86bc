/*
 * Opens database objects by ObjectId through a native open service and an object mapping, both of
 * which are required at construction.
 */
using Prisarix.CadInterop.Services;
using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.Scaffolding;
using Prisarix.CadInterop.Exceptions;
using System.Runtime.InteropServices;


internal unsafe sealed partial class OpenCadObjectServiceInternal : Disposable, IOpenCadObjectService
{
    private Native.IOpenCadObjectService *m_openCadObjectService;
    private IObjectMapping m_objectMapping;

    internal OpenCadObjectServiceInternal(Native.IOpenCadObjectService *openCadObjectService, 
        IObjectMapping objectMapping)
    {
        m_openCadObjectService = openCadObjectService;
        m_objectMapping = objectMapping;
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNullPointer(openCadObjectService, "openCadObjectService");
            Guard.ThrowIf.Argument.IsNull(objectMapping, "objectMapping");
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Dispose(true);
        }
    }

    /// <summary>
    /// The out value is reset to default before forwarding, so a caller sees default(T) unless the
    /// four-argument TryOpen sets it. The result marshals as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool TryOpen<T>(ObjectId id, OpenMode mode, ref T openedObject) where T : ICadDbObject
    {
        ThrowIfDisposed();
        openedObject = default(T);
        return TryOpen(id, mode, false, ref openedObject);
    }

    /// <summary>
    /// The object must implement ICadDbObjectInternal, or the cast throws InvalidCastException.
    /// </summary>
    private void SetWasOpened(ICadDbObject obj)
    {
        ((Prisarix.CadInterop.Objects.ICadDbObjectInternal)obj).WasOpened();
    }
}
