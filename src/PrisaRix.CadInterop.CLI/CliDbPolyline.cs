using Prisarix.CadInterop.Objects.Primitives;

using static Prisarix.CadInterop.Api;

namespace Prisarix.CadInterop;

internal sealed unsafe class CliDbPolyline : CliDbCurve, IDbPolylineInternal
{
    IGateDbPolyline* m_polyline;
}
