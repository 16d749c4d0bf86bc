/*
 * Pairs a native custom snap mode pointer with the managed mode it stands for. Both must be
 * non-null, and NativeInstance returns the pointer that the manager adds and removes.
 */
using Prisarix.CadInterop.CustomOsnapMode;

namespace Prisarix.CadInterop
{
    internal sealed class CustomOsnapModeInternal
    {
        private unsafe global::CLI.ICustomOsnapMode* m_customOsnapMode;
        private ICustomOsnapMode m_managedCustomOsnapMode;

        internal unsafe CustomOsnapModeInternal(global::CLI.ICustomOsnapMode* customOsnapMode, ICustomOsnapMode managedCustomOsnapMode)
        {
            // The checks come before the assignments, so a rejected argument leaves no half-set
            // object.
            Guard.ThrowIf.Argument.IsNullPointer(customOsnapMode, nameof(customOsnapMode));
            Guard.ThrowIf.Argument.IsNull(managedCustomOsnapMode, nameof(managedCustomOsnapMode));
            m_customOsnapMode = customOsnapMode;
            m_managedCustomOsnapMode = managedCustomOsnapMode;
        }

        internal unsafe global::CLI.ICustomOsnapMode* NativeInstance()
        {
            return m_customOsnapMode;
        }
    }
}
