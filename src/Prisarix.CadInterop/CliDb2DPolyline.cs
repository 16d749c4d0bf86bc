/*
 * Wraps a native 2D polyline: the base receives the pointer cast to a curve along with the
 * database factory, and the typed pointer is also kept here.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;


namespace Prisarix.CadInterop;

internal sealed unsafe class CliDb2DPolyline : CliDbCurve, IDb2DPolylineInternal
{
    internal unsafe CliDb2DPolyline(IGateDb2DPolyline* polyline, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbCurve*)polyline, databaseFactory)
    {
        m_polyline = polyline;
    }

    /// <summary>
    /// The same address the base holds, typed as a 2D polyline.
    /// </summary>
    IGateDb2DPolyline* m_polyline;
}
