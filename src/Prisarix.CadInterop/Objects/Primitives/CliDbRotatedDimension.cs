/*
 * Wraps a native rotated dimension pointer. The dimension base class receives it cast to the
 * general dimension type.
 */
using Prisarix.CadInterop.Objects.Primitives.Dimensions;

namespace Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe partial class CliDbRotatedDimension : CliDbDimension, Dimensions.IDbRotatedDimensionInternal
{
    internal unsafe CliDbRotatedDimension(IGateDbRotatedDimension* rotatedDimension, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbDimension*)rotatedDimension, databaseFactory)
    {
        // Assigned once here; the readonly field cannot change afterwards.
        m_rotatedDimension = rotatedDimension;
    }

    private readonly IGateDbRotatedDimension* m_rotatedDimension = null;
}
