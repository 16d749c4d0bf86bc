/*
 * Tracks custom object snap modes, mapping each public ICustomOsnapMode to its
 * CustomOsnapModeInternal. It holds the native manager pointer plus the glyph, snap info and mode
 * factories. RemoveCustomOsnapMode looks up the internal mode, drops the map entry, then passes
 * the internal mode to RemoveCustomOsnapModeInternal. Disposal passes every mode still in the map
 * to that same method.
 */
using Prisarix.CadInterop.CustomOsnapMode;
using Prisarix.Scaffolding;
using System.Collections.Generic;

namespace Prisarix.CadInterop
{
    internal sealed partial class CustomOsnapManagerInternal: Disposable, ICustomOsnapManager
    {
        private unsafe Native.ICustomOsnapManager* m_customOsnapManager;
        private GiGlyphFactory m_giGlyphFactory;
        private CustomOsnapInfoFactory m_customOsnapInfoFactory;
        private CustomOsnapModeFactory m_customOsnapModeFactory;
        /// <summary>
        /// Lookups use the public mode object as key, through its Equals and GetHashCode.
        /// </summary>
        private Dictionary<ICustomOsnapMode, CustomOsnapModeInternal> m_osnapModes;
        internal unsafe CustomOsnapManagerInternal(Native.ICustomOsnapManager* customOsnapManager,
            GiGlyphFactory giGlyphFactory,
            CustomOsnapInfoFactory customOsnapInfoFactory,
            CustomOsnapModeFactory customOsnapModeFactory)
        {
            m_customOsnapManager = customOsnapManager;
            m_giGlyphFactory = giGlyphFactory;
            m_customOsnapInfoFactory = customOsnapInfoFactory;
            m_customOsnapModeFactory = customOsnapModeFactory;
            m_osnapModes = new Dictionary<ICustomOsnapMode, CustomOsnapModeInternal>();
            bool constructed = false;
            try
            {
                

                Guard.ThrowIf.Argument.IsNullPointer(customOsnapManager, nameof(customOsnapManager));
                Guard.ThrowIf.Argument.IsNull(giGlyphFactory, nameof(giGlyphFactory));
                Guard.ThrowIf.Argument.IsNull(customOsnapInfoFactory, nameof(customOsnapInfoFactory));
                Guard.ThrowIf.Argument.IsNull(customOsnapModeFactory, nameof(customOsnapModeFactory));
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Dispose(true);
                }
            }
        }

        public void RemoveCustomOsnapMode(ICustomOsnapMode customOsnapMode)
        {
            Guard.ThrowIf.Argument.IsNull(customOsnapMode, nameof(customOsnapMode));
            base.ThrowIfDisposed();
            // The indexer throws KeyNotFoundException for an unknown mode before anything is
            // changed.
            CustomOsnapModeInternal customOsnapModeInternal = m_osnapModes[customOsnapMode];
            // The entry is removed before the internal removal runs. If that call throws, the mode
            // is already untracked and disposal will not try it again.
            m_osnapModes.Remove(customOsnapMode);
            RemoveCustomOsnapModeInternal(customOsnapModeInternal);
        }
        protected sealed override void FreeUnmanagedResources()
        {
            // A Prisarix KeyNotFoundException from one mode is swallowed so the remaining modes
            // are still processed. Any other exception ends the loop, and the map is not cleared
            // here.
            foreach(CustomOsnapModeInternal osnapModeInternal in m_osnapModes.Values)
            {
                try
                {
                    RemoveCustomOsnapModeInternal(osnapModeInternal);
                }
                catch (Prisarix.CadInterop.Exceptions.KeyNotFoundException)
                {
                }
            }
        }

    }
}
