using Prisarix.CadInterop.CInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal sealed class CliDbLine : CliDbCurve, IDbLineInternal
{
    private unsafe IGateDbLine* m_line;
}
