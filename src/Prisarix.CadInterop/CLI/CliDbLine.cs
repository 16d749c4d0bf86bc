/*
 * Wraps a native line pointer as a curve object, giving the curve base a curve pointer and keeping
 * the line-typed pointer in m_line.
 */
using Prisarix.CadInterop.CInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal sealed class CliDbLine : CliDbCurve, IDbLineInternal
{
    internal unsafe CliDbLine(IGateDbLine* line, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbCurve*)line, databaseFactory)
    {
        m_line = line;
    }

    private unsafe IGateDbLine* m_line;
}
