/*
 * Rotated dimension entity built on the dimension base, holding a pointer to the native rotated
 * dimension.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Dimensions;

namespace Prisarix.CadInterop.Entities
{
    internal sealed class DbRotatedDimension : DbDimension, IDbRotatedDimensionInternal
    {
        private unsafe Native.IDbRotatedDimension* m_rotatedDimension;
    }
}
