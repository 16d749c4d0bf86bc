using Prisarix.CadInterop.Internal;
using Prisarix.CadInterop.Objects.Primitives;

using static Prisarix.CadInterop.Api;

namespace Prisarix.CadInterop;

internal sealed unsafe class CliDb3DSolid : CliDbEntity, IDb3DSolidInternal
{
    IGateDb3DSolid* m_solid;
}
