/*
 * Wraps a native polyline as a curve, passing the base the pointer cast to a curve and keeping the
 * typed pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;


namespace Prisarix.CadInterop;

internal sealed unsafe class CliDbPolyline : CliDbCurve, IDbPolylineInternal
{
    internal unsafe CliDbPolyline(IGateDbPolyline* polyline, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbCurve*)polyline, databaseFactory)
    {
        m_polyline = polyline;
    }

    IGateDbPolyline* m_polyline;
}
