/*
 * Wraps a native ellipse pointer as a curve object: the constructor passes it to the curve base as
 * a curve pointer and stores the ellipse-typed pointer.
 */
using System.Diagnostics.CodeAnalysis;
using Prisarix.CadInterop.CInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal sealed class CliDbEllipse : CliDbCurve, IDbEllipseInternal
{
    internal unsafe CliDbEllipse(IGateDbEllipse* ellipse, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbCurve*)ellipse, databaseFactory)
    {
        m_ellipse = ellipse;
    }

    private unsafe IGateDbEllipse* m_ellipse;
}
