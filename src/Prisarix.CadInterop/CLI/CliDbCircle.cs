/*
 * Wraps a native circle pointer as a curve object, passing it up through the curve, entity and
 * object bases while keeping the circle-typed pointer in m_circle.
 */
using System.Diagnostics.CodeAnalysis;
using Prisarix.CadInterop.CInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal sealed class CliDbCircle : CliDbCurve, IDbCircleInternal
{
    internal unsafe CliDbCircle(IGateDbCircle* circle, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbCurve*)circle, databaseFactory)
    {
        m_circle = circle;
    }

    private unsafe IGateDbCircle* m_circle;
}
