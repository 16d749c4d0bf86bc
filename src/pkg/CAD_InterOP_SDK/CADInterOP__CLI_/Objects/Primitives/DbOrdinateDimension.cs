using Prisarix.CadInterop.Objects.Primitives.Dimensions;

namespace Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe partial class CliDbOrdinateDimension : CliDbDimension, Dimensions.IDbOrdinateDimensionInternal
{
    private readonly IGateDbOrdinateDimension* m_ordinateDimension = null;
}
