/*
 * Extends DbAbstractViewTableRecord, adding a viewport-typed native pointer beside the base's
 * private one.
 */
#nullable disable

using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

internal class DbViewportTableRecord : DbAbstractViewTableRecord, IDbViewportTableRecordInternal
{
    #region Common members

    private unsafe Native.IDbViewportTableRecord* m_viewportTableRecord;

    #endregion
}
