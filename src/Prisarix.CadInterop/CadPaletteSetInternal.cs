/*
 * Managed state of one native palette set: it keeps the native pointer, the set's id and an action
 * to run when the set is destroyed.
 */
using System;

using Prisarix.CadInterop.CadPalettes;

namespace Prisarix.CadInterop
{
    internal sealed class CadPaletteSetInternal : ICadPaletteSetInternal
    {
        private unsafe Native.ICadPaletteSet* m_cadPaletteSet;
        private Action m_onDestroy;
        private PaletteSetId m_paletteSetId;

        internal unsafe CadPaletteSetInternal(Native.ICadPaletteSet* cadPaletteSet, Action onDestroy, PaletteSetId paletteSetId)
        {
            m_cadPaletteSet = cadPaletteSet;
            m_onDestroy = onDestroy;
            m_paletteSetId = paletteSetId;
            // The fields are assigned before the guards, and there is no cleanup step here; a
            // failed guard just throws.
            Guard.ThrowIf.Argument.IsNullPointer(cadPaletteSet, nameof(cadPaletteSet));
            Guard.ThrowIf.Argument.IsNull(onDestroy, nameof(onDestroy));
            Guard.ThrowIf.Argument.IsNull(paletteSetId, nameof(paletteSetId));
        }

        public PaletteSetId Id
        {
            get
            {
                return m_paletteSetId;
            }
        }

        /// <summary>
        /// Destroy runs onDestroy at most once: clearing the pointer afterwards turns later calls
        /// into no-ops. If the action throws, the pointer stays set and a later call runs it again.
        /// </summary>
        public unsafe void Destroy()
        {
            if (m_cadPaletteSet != null)
            {
                m_onDestroy();
                m_cadPaletteSet = null;
            }
        }

    }
}
