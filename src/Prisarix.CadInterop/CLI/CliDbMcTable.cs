/*
 * Entity wrapper for a native table. The base gets the pointer as IGateCadDbEntity*, and m_table
 * keeps the table-typed pointer.
 */
using Prisarix.CadInterop.Objects.Primitives.Table;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDbMcTable : CliDbEntity, IMcTableInternal
    {
        internal unsafe CliDbMcTable(IGateMcTable* table, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateCadDbEntity*)table, databaseFactory)
        {
            m_table = table;
        }

        private unsafe IGateMcTable* m_table;
    }
}
