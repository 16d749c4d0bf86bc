/*
 * Entity wrapper implementing IDummyDbEntity, holding a private typed pointer to matching native
 * interface.
 */
#nullable disable

using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

internal sealed class DummyDbEntity : DbEntity, IDummyDbEntity
{
    #region Common members

    private unsafe Native.IDummyDbEntity* m_entity;

    #endregion
}
