/*
 * Wraps a native input manager pointer and exposes its input point manager. The pointer is
 * validated once at construction, and disposal is checked on each call.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Services;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
    internal sealed class InputManagerInternal: Disposable, IInputManager, IInputManagerInternal
    {
        private unsafe Native.IInputManager* m_inputManager;

        internal unsafe InputManagerInternal(Native.IInputManager* inputManager)
        {
            m_inputManager = inputManager;
            bool constructed = false;
            try
            {
                

                Guard.ThrowIf.Argument.IsNullPointer(inputManager, nameof(inputManager));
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

        /// <summary>
        /// Returns the raw native pointer from the native call without wrapping it.
        /// InputPointManagerCachingFactory.GetInputPointManager calls this and wraps the result.
        /// </summary>
        public unsafe Native.IInputPointManager* InputPointManager()
        {
            base.ThrowIfDisposed();
            return global::Module1.IInputManager_InputPointManager(m_inputManager);
        }
    }
}
