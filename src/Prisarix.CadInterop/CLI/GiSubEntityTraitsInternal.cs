/*
 * Disposable wrapper for editable sub-entity traits that stores the native traits pointer as
 * given, with no null check.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class GiSubEntityTraitsInternal : Disposable, IEditableGiSubEntityTraits
    {
        private unsafe Native.IGiSubEntityTraits* m_giSubEntityTraits;

        internal unsafe GiSubEntityTraitsInternal(Native.IGiSubEntityTraits* giSubEntityTraits)
        {
            m_giSubEntityTraits = giSubEntityTraits;
        }
    }
}
