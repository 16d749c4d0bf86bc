using Prisarix.CadInterop.CInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal sealed class CliDbSpline : CliDbCurve, IDbSplineInternal
{
    private unsafe IGateDbSpline* m_spline;
}
