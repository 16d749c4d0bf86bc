using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Field;

using static Prisarix.CadInterop.Api;

namespace Prisarix.CadInterop;

internal unsafe class CliDbText : CliDbEntity, IDbTextInternal
{
    IGateDbText* m_text;
}
