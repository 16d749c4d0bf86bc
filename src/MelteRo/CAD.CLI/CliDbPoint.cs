using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal sealed unsafe partial class CliDbPoint : CliDbEntity, IDbPointInternal
{
	private IGateDbPoint* m_point;
}
