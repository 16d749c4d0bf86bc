/*
 * Symbol-table-record wrapper holding a typed native pointer; DbViewportTableRecord derives from
 * it.
 */
#nullable disable

using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

internal class DbAbstractViewTableRecord : CliDbSymbolTableRecord, IDbAbstractViewTableRecordInternal
{
    #region Common members

    /// <summary>
    /// Private, so subclasses keep separate pointers.
    /// </summary>
    private unsafe Native.IDbAbstractViewTableRecord* m_abstractViewTableRecord;

    #endregion
}
