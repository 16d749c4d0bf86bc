/*
 * Carries a native database object pointer as an INativeObjectWrapper. ToPointer returns it
 * without passing ownership.
 */
using System.Runtime.CompilerServices;

using Prisarix.CadInterop.Objects;

using Guard;

internal sealed class NativeObjectWrapper : INativeObjectWrapper
{
    #region Fields
    private unsafe IGateCadDbObject* m_nativeObject;
    #endregion

    #region Initialization and termination
    internal unsafe NativeObjectWrapper(IGateCadDbObject* nativeObject)
    {
        // Set members
        m_nativeObject = nativeObject;
        // The field is set first, but a null pointer still throws here, so no wrapper comes back
        // holding null.
        ThrowIf.Argument.IsNullPointer(nativeObject, "nativeObject");
    }
    #endregion

    #region Methods
    internal unsafe IGateCadDbObject* ToPointer()
    {
        return m_nativeObject;
    }
    #endregion
}
