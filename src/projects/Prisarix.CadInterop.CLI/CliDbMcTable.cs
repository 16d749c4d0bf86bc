using Prisarix.CadInterop.Objects.Primitives.Table;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDbMcTable : CliDbEntity, IMcTableInternal
    {
        private unsafe IGateMcTable* m_table;
    }
}
