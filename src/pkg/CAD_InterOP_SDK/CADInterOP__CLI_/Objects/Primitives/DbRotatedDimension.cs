using Prisarix.CadInterop.Objects.Primitives.Dimensions;

namespace Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe partial class CliDbRotatedDimension : CliDbDimension, Dimensions.IDbRotatedDimensionInternal
{
    private readonly IGateDbRotatedDimension* m_rotatedDimension = null;
}
