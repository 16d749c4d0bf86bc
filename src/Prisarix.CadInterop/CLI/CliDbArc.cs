/*
 * Wraps a native arc pointer as a curve object: the constructor hands it to the curve base as a
 * curve pointer and keeps the arc-typed pointer.
 */
using System.Diagnostics.CodeAnalysis;
using Prisarix.CadInterop.CInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal sealed class CliDbArc : CliDbCurve, IDbArcInternal
{
    internal unsafe CliDbArc(IGateDbArc* arc, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbCurve*)arc, databaseFactory)
    {
        m_arc = arc;
    }

    private unsafe IGateDbArc* m_arc;
}
