/*
 * Symbol-table wrapper keeping a private typed pointer to the native text style table.
 */
#nullable disable

using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

internal sealed class DbTextStyleTable : DbSymbolTable, IDbTextStyleTableInternal
{
    #region Common members

    private unsafe Native.IDbTextStyleTable* m_dbTextStyleTable;

    #endregion
}
