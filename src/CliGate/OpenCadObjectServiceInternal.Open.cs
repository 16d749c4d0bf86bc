/*
 * Opens a database object by id through the native service, then maps the native result to a
 * managed object of type T. If that mapping fails, the native object is closed again.
 */
using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;

internal unsafe sealed partial class OpenCadObjectServiceInternal
{
    private bool TryOpen<T>(ObjectId id, OpenMode mode, bool openErased, ref T openedObject) where T : ICadDbObject
    {
        IGateCadDbObject* nativeObject = null;
        ErrorStatus status = global::Module1.IOpenCadObjectService_Open(m_openCadObjectService, id.Value, mode, openErased, &nativeObject);
        // A missing key or an erased object is an ordinary false result. Every other status goes
        // to Throw.IfFail.
        if (status == ErrorStatus.KeyNotFound || status == ErrorStatus.WasErased)
        {
            return false;
        }
        Throw.IfFail(status);

        // No managed object takes the native one when mapping fails, so it is closed here before
        // returning false.
        if (!m_objectMapping.TryMap(nativeObject, ref openedObject))
        {
            Throw.IfFail(global::Module1.IGateCadDbObject_Close(nativeObject));
            return false;
        }

        SetWasOpened(openedObject);
        return true;
    }
}
