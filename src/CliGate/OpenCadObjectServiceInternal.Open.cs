using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;

internal unsafe sealed partial class OpenCadObjectServiceInternal
{
    /// <summary>
    /// Opens the object in the CAD and maps it to its wrapper; false when the CAD does not know the
    /// id, when the object is erased and erased objects are not asked for, or when it is not a T.
    /// </summary>
    private bool TryOpen<T>(ObjectId id, OpenMode mode, bool openErased, ref T openedObject) where T : ICadDbObject
    {
        IGateCadDbObject* nativeObject = null;
        ErrorStatus status = global::Module1.IOpenCadObjectService_Open(m_openCadObjectService, id.Value, mode, openErased, &nativeObject);
        if (status == ErrorStatus.KeyNotFound || status == ErrorStatus.WasErased)
        {
            return false;
        }
        Throw.IfFail(status);

        if (!m_objectMapping.TryMap(nativeObject, ref openedObject))
        {
            Throw.IfFail(global::Module1.IGateCadDbObject_Close(nativeObject));
            return false;
        }

        SetWasOpened(openedObject);
        return true;
    }
}
