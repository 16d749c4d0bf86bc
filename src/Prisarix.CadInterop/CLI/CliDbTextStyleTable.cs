/*
 * Text style table wrapper over the symbol table base. The base receives the pointer as
 * IGateDbSymbolTable* plus the entry factory provider and the database factory, and
 * m_dbTextStyleTable holds the same address typed as a text style table.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbSymbolTableEntries;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDbTextStyleTable : CliDbSymbolTable, IDbTextStyleTableInternal
    {
        internal unsafe CliDbTextStyleTable(IGateDbTextStyleTable* dbTextStyleTable, IDbSymbolTableEntryFactoryProvider symbolTableEntryFactoryProvider, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateDbSymbolTable*)dbTextStyleTable, symbolTableEntryFactoryProvider, databaseFactory)
        {
            m_dbTextStyleTable = dbTextStyleTable;
        }

        private unsafe IGateDbTextStyleTable* m_dbTextStyleTable;
    }
}
