/*
 * Base of both mesh vertex wrappers; its private pointer stays hidden from them.
 */
#nullable disable

using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

internal class DbVertex : DbEntity, IDbVertex
{
    #region Common members

    private unsafe Native.IDbVertex* m_dbVertex;

    #endregion
}
