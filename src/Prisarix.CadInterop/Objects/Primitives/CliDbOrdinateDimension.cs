/*
 * Wraps a native ordinate dimension pointer. The dimension base class receives it cast to the
 * general dimension type.
 */
using Prisarix.CadInterop.Objects.Primitives.Dimensions;

namespace Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe partial class CliDbOrdinateDimension : CliDbDimension, Dimensions.IDbOrdinateDimensionInternal
{
    internal unsafe CliDbOrdinateDimension(IGateDbOrdinateDimension* ordinateDimension, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbDimension*)ordinateDimension, databaseFactory)
    {
        // No null check is made here; the pointer is stored exactly as passed in.
        m_ordinateDimension = ordinateDimension;
    }

    private readonly IGateDbOrdinateDimension* m_ordinateDimension = null;
}
