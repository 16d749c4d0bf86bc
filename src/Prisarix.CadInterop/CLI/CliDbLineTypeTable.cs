/*
 * Line type table wrapper. The base symbol table gets the pointer as IGateDbSymbolTable* together
 * with both factories, and m_lineTypeTable keeps the same address under its specific type.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbSymbolTableEntries;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDbLineTypeTable : CliDbSymbolTable, IDbLineTypeTableInternal
    {
        internal unsafe CliDbLineTypeTable(IGateDbLineTypeTable* lineTypeTable, IDbSymbolTableEntryFactoryProvider symbolTableEntryFactoryProvider, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateDbSymbolTable*)lineTypeTable, symbolTableEntryFactoryProvider, databaseFactory)
        {
            m_lineTypeTable = lineTypeTable;
        }

        private unsafe IGateDbLineTypeTable* m_lineTypeTable;
    }
}
