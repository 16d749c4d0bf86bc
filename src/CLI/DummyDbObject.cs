/*
 * Object wrapper implementing IDummyDbObject, holding a private typed pointer to matching native
 * interface.
 */
#nullable disable

using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

internal sealed class DummyDbObject : DbObject, IDummyDbObject
{
    #region Common members

    private unsafe Native.IDummyDbObject* m_object;

    #endregion
}
