/*
 * Removes one palette set from a shared map keyed by its pointer address, then destroys it through
 * the factory that owns it.
 */
namespace Prisarix.CadInterop
{
    using System.Collections.Generic;
    using Prisarix.CadInterop.CadPalettes;

    unsafe internal class PaletteSetDeleteHelper
    {
        public PaletteSetDeleteHelper(Native.ICadPaletteSet* paletteSet,
            Native.ICadPaletteSetFactory* factory,
            Dictionary<nint, CadPaletteSet> paletteSets)
        {
            // Null pointers or a null map are rejected before any state is stored.
            Guard.ThrowIf.Argument.IsNullPointer(paletteSet);
            Guard.ThrowIf.Argument.IsNullPointer(factory);
            Guard.ThrowIf.Argument.IsNull(paletteSets);

            m_paletteSet = paletteSet;
            m_factory = factory;
            m_paletteSets = paletteSets;
        }

        public void Invoke()
        {
            // The map entry is removed before the destroy call, so it is already gone even if
            // destruction fails and Throw.IfFail throws.
            m_paletteSets.Remove((nint)m_paletteSet);
            Throw.IfFail(global::Module1.ICadPaletteSetFactory_Destroy(m_factory, m_paletteSet));
        }


        private Native.ICadPaletteSet* m_paletteSet;
        private Native.ICadPaletteSetFactory* m_factory;
        private Dictionary<nint, CadPaletteSet> m_paletteSets;
    }
}
