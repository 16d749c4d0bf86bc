using System.Diagnostics.CodeAnalysis;
using Prisarix.CadInterop.CInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal sealed class CliDbEllipse : CliDbCurve, IDbEllipseInternal
{
    private unsafe IGateDbEllipse* m_ellipse;
}
