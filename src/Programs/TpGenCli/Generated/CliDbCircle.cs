using System.Diagnostics.CodeAnalysis;
using Prisarix.CadInterop.CInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal sealed class CliDbCircle : CliDbCurve, IDbCircleInternal
{
    private unsafe IGateDbCircle* m_circle;
}
