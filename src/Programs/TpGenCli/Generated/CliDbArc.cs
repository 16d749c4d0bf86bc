using System.Diagnostics.CodeAnalysis;
using Prisarix.CadInterop.CInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal sealed class CliDbArc : CliDbCurve, IDbArcInternal
{
    private unsafe IGateDbArc* m_arc;
}
