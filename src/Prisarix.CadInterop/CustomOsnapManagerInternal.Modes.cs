/*
 * Registers custom object snap modes with the native manager and keeps each managed mode with its
 * internal wrapper.
 */
using Prisarix.CadInterop.CustomOsnapMode;

namespace Prisarix.CadInterop
{
    internal sealed partial class CustomOsnapManagerInternal
    {
        public unsafe void AddCustomOsnapMode(ICustomOsnapMode customOsnapMode)
        {
            base.ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(customOsnapMode, nameof(customOsnapMode));
            CustomOsnapModeInternal customOsnapModeInternal = m_customOsnapModeFactory.Create(customOsnapMode);
            // The mode is recorded before the native call, so a failing registration can drop the
            // record in catch, keeping the record and the native manager in step.
            m_osnapModes.Add(customOsnapMode, customOsnapModeInternal);
            try
            {
                Throw.IfFail(global::Module1.ICustomOsnapManager_AddCustomOsnapMode(m_customOsnapManager, customOsnapModeInternal.NativeInstance()));
            }
            catch
            {
                m_osnapModes.Remove(customOsnapMode);
                throw;
            }
        }

        private unsafe void RemoveCustomOsnapModeInternal(CustomOsnapModeInternal customOsnapModeInternal)
        {
            // A failing removal throws rather than returning a status.
            Throw.IfFail(global::Module1.ICustomOsnapManager_RemoveCustomOsnapMode(m_customOsnapManager, customOsnapModeInternal.NativeInstance()));
        }
    }
}
