/*
 * Middle layer for the arc, circle, ellipse, line and spline wrappers: it casts the curve pointer
 * to an entity pointer for its base and keeps the curve-typed one.
 */
using System.Diagnostics.CodeAnalysis;
using Prisarix.CadInterop.CInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.CustomObjects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal class CliDbCurve : CliDbEntity, IDbCurve
{
    internal unsafe CliDbCurve(IGateDbCurve* curve, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateCadDbEntity*)curve, databaseFactory)
    {
        m_curve = curve;
    }

    private unsafe IGateDbCurve* m_curve;

    protected override void OnLastClose()
    {
        // Calling the base keeps the cookie reset in CliDbObject running on the last close.
        base.OnLastClose();
    }
}
