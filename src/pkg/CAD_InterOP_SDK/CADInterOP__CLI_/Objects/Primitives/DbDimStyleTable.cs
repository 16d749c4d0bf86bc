using Prisarix.CadInterop.Objects.Primitives.Entries;

namespace Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe partial class CliDbDimStyleTable : CliDbSymbolTable, IDbDimStyleTableInternal
{
    private readonly IGateDbDimStyleTable* m_dbDimStyleTable = null;
}
