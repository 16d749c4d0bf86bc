/*
 * Multiline text entity wrapper that keeps a raw pointer to its native multiline text object.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.MText;

namespace Prisarix.CadInterop.Entities
{
    internal sealed class DbMText : DbEntity, IDbMTextInternal
    {
        private unsafe Native.IDbMText* m_text;
    }
}
