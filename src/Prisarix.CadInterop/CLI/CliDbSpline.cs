/*
 * Wraps a native spline pointer as a curve object: the constructor gives the curve base a curve
 * pointer and stores the spline-typed pointer.
 */
using Prisarix.CadInterop.CInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal sealed class CliDbSpline : CliDbCurve, IDbSplineInternal
{
    internal unsafe CliDbSpline(IGateDbSpline* spline, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbCurve*)spline, databaseFactory)
    {
        m_spline = spline;
    }

    private unsafe IGateDbSpline* m_spline;
}
