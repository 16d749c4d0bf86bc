/*
 * Caches one managed IInputPointManager per native input point manager address. Get returns the
 * cached wrapper for an address, or creates one through the injected factory and stores it.
 * GetInputPointManager first asks an input manager for its native pointer and then goes through
 * Get. Disposal disposes each cached wrapper that implements IDisposable and empties the cache.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Services;
using Prisarix.Scaffolding;
using System;
using System.Collections.Generic;
namespace Prisarix.CadInterop
{
    /// <summary>
    /// Extends the global interface of the same name with a lookup that starts from an input
    /// manager instead of a native pointer.
    /// </summary>
    internal interface IInputPointManagerCachingFactory: IDisposable, global::IInputPointManagerCachingFactory
    {
        IInputPointManager GetInputPointManager(IInputManagerInternal inputManager);
    }

    internal sealed class InputPointManagerCachingFactory : Disposable, IInputPointManagerCachingFactory
    {
        private IInputPointManagerFactory m_inputPointManagerFactory;
        private Dictionary<nint, IInputPointManager> m_inputPointManagers = new Dictionary<nint, IInputPointManager>();

        internal InputPointManagerCachingFactory(IInputPointManagerFactory inputPointManagerFactory)
        {
            m_inputPointManagerFactory = inputPointManagerFactory;
            bool constructed = false;
            try
            {
                Guard.ThrowIf.Argument.IsNull(inputPointManagerFactory, nameof(inputPointManagerFactory));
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


        public unsafe IInputPointManager Get(Native.IInputPointManager* manager)
        {
            base.ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNullPointer(manager, nameof(manager));
            // Two calls with the same address return the same wrapper, and the factory runs only
            // on the first. If Create throws, nothing is cached.
            if (!m_inputPointManagers.TryGetValue((nint)manager, out IInputPointManager inputPointManager))
            {
                inputPointManager = m_inputPointManagerFactory.Create(manager);
                m_inputPointManagers.Add((nint)manager, inputPointManager);
            }
            return inputPointManager;
        }

        public unsafe IInputPointManager GetInputPointManager(IInputManagerInternal inputManager)
        {
            Guard.ThrowIf.Argument.IsNull(inputManager, nameof(inputManager));
            // Disposal is not checked here, but Get checks it, and Get's guard also rejects a null
            // pointer returned by the input manager.
            return Get(inputManager.InputPointManager());
        }

        /// <summary>
        /// Cached wrappers are released as managed resources. Wrappers that do not implement
        /// IDisposable are just dropped from the cache.
        /// </summary>
        protected sealed override void FreeManagedResources()
        {
            foreach (IInputPointManager inputPointManager in m_inputPointManagers.Values)
            {
                (inputPointManager as IDisposable)?.Dispose();
            }
            m_inputPointManagers.Clear();
        }
    }
}
