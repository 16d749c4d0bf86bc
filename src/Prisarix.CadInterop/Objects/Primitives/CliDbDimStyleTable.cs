/*
 * Wraps a native dimension style table pointer. The symbol table base receives it with the entry
 * factory provider and caching factory, and the field keeps the same address typed as a dimension
 * style table.
 */
using Prisarix.CadInterop.Objects.Primitives.Entries.DbSymbolTableEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries;

namespace Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe partial class CliDbDimStyleTable : CliDbSymbolTable, IDbDimStyleTableInternal
{
    internal unsafe CliDbDimStyleTable(IGateDbDimStyleTable* dbDimStyleTable, IDbSymbolTableEntryFactoryProvider symbolTableEntryFactoryProvider, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbSymbolTable*)dbDimStyleTable, symbolTableEntryFactoryProvider, databaseFactory)
    {
        m_dbDimStyleTable = dbDimStyleTable;
    }

    private readonly IGateDbDimStyleTable* m_dbDimStyleTable = null;
}
