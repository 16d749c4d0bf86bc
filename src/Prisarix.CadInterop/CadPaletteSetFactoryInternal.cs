/*
 * Creates native palette sets by id and wraps each one in a CadPaletteSet, tracking the wrappers
 * in a dictionary keyed by native pointer. Each wrapper gets a delete helper that holds the
 * factory pointer and that same dictionary, and the helper's Invoke is the wrapper's destroy
 * action. On disposal the factory disposes every tracked wrapper once and drops its native
 * pointer.
 */
using System;
using System.Collections.Generic;

using Prisarix.CadInterop.CadPalettes;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
    internal sealed class CadPaletteSetFactoryInternal : Disposable, ICadPaletteSetFactory
    {
        private unsafe Native.ICadPaletteSetFactory* m_factory;
        /// <summary>
        /// Keyed by the native palette set address; Dictionary.Add throws ArgumentException if an
        /// address is already present.
        /// </summary>
        private Dictionary<nint, CadPaletteSet> m_paletteSets;
        internal unsafe CadPaletteSetFactoryInternal(Native.ICadPaletteSetFactory* factory)
        {
            m_factory = factory;
            m_paletteSets = new Dictionary<nint, CadPaletteSet>();
            bool constructed = false;
            try
            {
            
                Guard.ThrowIf.Argument.IsNullPointer(factory, nameof(factory));
                constructed = true;
            }
            finally
            {
                if(!constructed)
                {
                    Dispose(true);
                }
            }
        }

        public unsafe CadPaletteSet Create(PaletteSetId id)
        {
            base.ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(id, nameof(id));

            Native.ICadPaletteSet* paletteSet = global::Module1.ICadPaletteSetFactory_Create(m_factory, id.Name);
            // The helper is given the native set, the factory pointer and the shared dictionary;
            // its Invoke becomes the onDestroy action of the internal wrapper.
            PaletteSetDeleteHelper deleteHelper = new PaletteSetDeleteHelper(paletteSet, m_factory, m_paletteSets);
            CadPaletteSet cadPaletteSet = new CadPaletteSet(new CadPaletteSetInternal(paletteSet, deleteHelper.Invoke, id));
            // The wrapper is tracked only after it is fully built, so a failure while constructing
            // it leaves no dictionary entry.
            m_paletteSets.Add((nint)paletteSet, cadPaletteSet);
            return cadPaletteSet;
        }

        protected sealed override unsafe void FreeUnmanagedResources()
        {
            if(m_factory!=null)
            {
                // Values are copied into an array first, so the loop does not depend on the
                // dictionary staying unchanged while the sets are disposed.
                CadPaletteSet[] paletteSets = new CadPaletteSet[m_paletteSets.Count];
                m_paletteSets.Values.CopyTo(paletteSets, 0);
                for (int i = 0; i < paletteSets.Length; i++)
                {
                    paletteSets[i]?.Dispose();
                }
                // Nulling the pointer makes any later call skip the whole block.
                m_factory = null;
            }
        }
    }
}
