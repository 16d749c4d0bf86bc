/*
 * Dimension style table wrapper built on the symbol table base, storing a pointer to the native
 * dimension style table.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Dimensions;
using Prisarix.CadInterop.Objects.Primitives.Entries;

namespace Prisarix.CadInterop.Tables
{
    internal sealed class DbDimStyleTable : DbSymbolTable, IDbDimStyleTableInternal
    {
        private unsafe Native.IDbDimStyleTable* m_dbDimStyleTable;
    }
}
