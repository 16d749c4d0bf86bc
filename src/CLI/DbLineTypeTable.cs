/*
 * Symbol-table wrapper keeping a private typed pointer to the native line type table.
 */
#nullable disable

using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

internal sealed class DbLineTypeTable : DbSymbolTable, IDbLineTypeTableInternal
{
    #region Common members

    private unsafe Native.IDbLineTypeTable* m_lineTypeTable;

    #endregion
}
