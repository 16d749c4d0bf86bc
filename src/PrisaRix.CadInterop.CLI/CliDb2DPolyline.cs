using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;

using static Prisarix.CadInterop.Api;

namespace Prisarix.CadInterop;

internal sealed unsafe class CliDb2DPolyline : CliDbCurve, IDb2DPolylineInternal
{
    IGateDb2DPolyline* m_polyline;
}
