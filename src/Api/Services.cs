/*
 * Declares the service contracts of the CAD interop layer: listing documents, opening database
 * objects by id, switching the current document through a disposable cookie, attaching reactors to
 * objects and registering custom object and entity types. Several interfaces here declare no
 * members. IInputManagerInternal adds a raw native pointer accessor to the public input manager
 * contract. CadCommandLineManager holds an internal command line manager that must not be null.
 */
using System;
using System.Collections.Generic;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.CustomObjects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Reactors.ObjectReactors;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.Services
{
    public interface IDocManager
    {
        IReadOnlyList<ICadDocument> GetDocuments();
    }

    public interface IOpenCadObjectService
    {
        /// <summary>
        /// T comes back through a ref parameter, so callers must assign it before the call. The
        /// bool result says whether the open worked.
        /// </summary>
        bool TryOpen<T>(ObjectId id, OpenMode mode, ref T openedObject) where T : ICadDbObject;
    }

    public interface ICurrentDocumentSwitcher
    {
        /// <summary>
        /// The cookie is IDisposable, so callers can scope the switch with a using statement.
        /// </summary>
        ICurrentDocumentCookie WorkWith(ICadDocument document);
    }

    public interface ICurrentDocumentCookie : IDisposable { }

    public interface IDbObjectReactorRegister
    {
        void AddReactor(ICadDbObjectReadOnly dbObject, IDbObjectReactor reactor);
    }

    public interface ICadDbObjectInheritorRegister
    {
        void RegisterObject<T>(CadObjectDescriptor descriptor) where T : CadDbObjectBase;

        void RegisterEntity<T>(CadObjectDescriptor descriptor) where T : CadDbEntityBase;
    }
    public interface ICadWindowManager { }
    public interface IInputManager { }
    public interface IMcFlattenService { }
    public interface IEntityToMeshConverter { }
    public interface IEnvironmentVariablesManager { }
    public interface IProtectionManager { }
    public interface IOnIdleReactorRegistrator { }
    public interface IMouseClickReactorRegistrator { }
    internal interface ICadDatabaseProviderInternal { }
    internal interface IDbObjectDeserializationNotifier { }
    internal interface ICadCommandLineManagerInternal { }
    internal interface IPrisarixDispatcher { }

    internal interface IInputManagerInternal : IInputManager
    {
        /// <summary>
        /// Calling this needs an unsafe context, because it returns a raw pointer to the native
        /// Native.IInputPointManager.
        /// </summary>
        unsafe Native.IInputPointManager* InputPointManager();
    }

    public sealed class CadCommandLineManager : Disposable
    {
        private ICadCommandLineManagerInternal m_commandLineManager;

        internal CadCommandLineManager(ICadCommandLineManagerInternal commandLineManager)
        {
            // A null argument is rejected here, so the field holds a value once construction
            // finishes.
            Guard.ThrowIf.Argument.IsNull(commandLineManager, nameof(commandLineManager));
            m_commandLineManager = commandLineManager;
        }
    }

    public sealed class WindowUpdater
    {
    }
}
