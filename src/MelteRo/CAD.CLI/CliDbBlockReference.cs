using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;

namespace Prisarix.CadInterop.CLI;

internal sealed unsafe partial class CliDbBlockReference : CliDbEntity, IDbBlockReferenceInternal
{
	private IGateDbBlockReference* m_blockReference;
}
