/*
 * Ordinate dimension entity built on the dimension base, with its own pointer to the native
 * ordinate dimension.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Dimensions;

namespace Prisarix.CadInterop.Entities
{
    internal sealed class DbOrdinateDimension : DbDimension, IDbOrdinateDimensionInternal
    {
        private unsafe Native.IDbOrdinateDimension* m_ordinateDimension;
    }
}
