// Stand-in CAD: a small in-memory CAD that plays the CAD application behind Module1.
// It holds documents (one of them current), their databases and objects, and what the
// bridge registers with it (reactors, commands, classes, menus, object snap modes, palette
// sets), and it calls the bridge back when it loads it, closes a drawing, deletes an object's
// reactors, resizes a palette, runs a command or creates an object of a custom class.
using System.Collections.Generic;
using System.Linq;

namespace StandInCad
{
    internal sealed partial class Cad : NativeObject
    {
        private long m_nextDatabaseId;

        internal Cad(bool applicationRunning = true) : base(8)
        {
            ApplicationRunning = applicationRunning;
            Current = this;
        }

        /// <summary>The running stand-in; Module1 works on it.</summary>
        internal static Cad Current { get; private set; }

        /// <summary>False for a database-only session without the CAD application.</summary>
        internal bool ApplicationRunning { get; }

        /// <summary>Whether the bridge's version checker accepted this CAD.</summary>
        internal bool VersionAccepted { get; set; }

        /// <summary>Whether the bridge holds the environment the CAD handed it.</summary>
        internal bool Connected { get; set; }

        internal List<Document> Documents { get; } = new List<Document>();

        internal List<Database> Databases { get; } = new List<Database>();

        internal Document CurrentDocument { get; set; }

        internal Document ActiveDocument { get; set; }

        /// <summary>The input point manager of the editor.</summary>
        internal NativeObject InputPointManager { get; } = new Part();

        /// <summary>What the bridge registered with the CAD, by native pointer, with its kind.</summary>
        internal Dictionary<nint, string> Registrations { get; } = new Dictionary<nint, string>();

        /// <summary>Commands by name: the type of each and the function the CAD calls to run it.</summary>
        internal Dictionary<string, (Native.CadCommandType Type, nint Function)> Commands { get; } = new Dictionary<string, (Native.CadCommandType, nint)>();

        /// <summary>Custom classes by name: the function the CAD calls to create an object of each.</summary>
        internal Dictionary<string, nint> CustomClasses { get; } = new Dictionary<string, nint>();

        /// <summary>Context menus attached to kinds of objects: the native menu and the kind.</summary>
        internal List<(Part Menu, string Kind)> ContextMenus { get; } = new List<(Part, string)>();

        /// <summary>Native custom object snap modes that the CAD holds.</summary>
        internal List<nint> OsnapModes { get; } = new List<nint>();

        internal List<Part> PaletteSets { get; } = new List<Part>();

        /// <summary>The iterators that the CAD handed out and has not deleted yet.</summary>
        internal List<Iterator<Document>> DocumentIterators { get; } = new List<Iterator<Document>>();

        internal List<Iterator<long>> ObjectIterators { get; } = new List<Iterator<long>>();

        internal List<Iterator<(long, long)>> IdMappingIterators { get; } = new List<Iterator<(long, long)>>();

        /// <summary>Object reactors: the object, the reactor and the callback that deletes it.</summary>
        internal List<(DbObject Object, nint Reactor, nint Delete)> ObjectReactors { get; } = new List<(DbObject, nint, nint)>();

        internal unsafe void Register(void* registered, string kind)
        {
            Registrations.Add((nint)registered, kind);
        }

        internal unsafe void Unregister(void* registered)
        {
            Registrations.Remove((nint)registered);
        }

        internal unsafe List<T> Registered<T>(string kind) where T : class
        {
            return Registrations.Where(r => r.Value == kind).Select(r => Module1.Get<T>((void*)r.Key)).ToList();
        }

        internal Document OpenDrawing(string name)
        {
            var document = new Document(name, NewDatabase());
            Documents.Add(document);
            CurrentDocument ??= document;
            return document;
        }

        internal Database NewDatabase()
        {
            var database = new Database(++m_nextDatabaseId);
            Databases.Add(database);
            return database;
        }

        /// <summary>Closes a drawing: the bridge's lifetime reactors hear of the document and its database, and the reactors of its objects are deleted.</summary>
        internal unsafe void CloseDrawing(Document document)
        {
            if (document.LockCount > 0)
            {
                throw new System.InvalidOperationException("A locked document cannot be closed");
            }
            Documents.Remove(document);
            if (CurrentDocument == document)
            {
                CurrentDocument = Documents.FirstOrDefault();
            }
            Notify("DocumentLifetime", document.Native<Native.ICadDocument>());
            Notify("DatabaseLifetime", document.Database.Native<IGateCadDatabase>());
            foreach (DbObject dbObject in document.Database.Objects.Values)
            {
                DeleteObjectReactors(dbObject);
            }
            Databases.Remove(document.Database);
            document.Database.Destroy();
            document.ReleaseNative();
        }

        /// <summary>Calls back each bridge object of a kind with the native object that it is told of.</summary>
        internal unsafe void Notify(string kind, void* argument)
        {
            foreach (BridgeObject bridgeObject in Registered<BridgeObject>(kind))
            {
                ((delegate* unmanaged[Cdecl]<void*, void>)bridgeObject.Callback)(argument);
            }
        }

        /// <summary>Runs a command by name, as a user typing it would.</summary>
        internal unsafe void RunCommand(string name)
        {
            ((delegate* unmanaged[Cdecl]<void>)Commands[name].Function)();
        }

        /// <summary>Creates a new object of a custom class through the function its plug-in registered.</summary>
        internal unsafe DbObject CreateCustomObject(string className)
        {
            var created = ((delegate* unmanaged[Cdecl]<IGateCadDbObject*>)CustomClasses[className])();
            return Module1.Get<DbObject>(created);
        }

        /// <summary>Deletes the object's reactors, telling the bridge through their delete callbacks.</summary>
        internal unsafe void DeleteObjectReactors(DbObject dbObject)
        {
            foreach (var registration in ObjectReactors.Where(r => r.Object == dbObject).ToList())
            {
                ObjectReactors.Remove(registration);
                Registrations.Remove(registration.Reactor);
                ((delegate* unmanaged[Cdecl]<void*, void>)registration.Delete)((void*)registration.Reactor);
            }
        }

        internal DbObject FindObject(long id)
        {
            return Databases.Select(d => d.Objects.GetValueOrDefault(id)).FirstOrDefault(o => o != null);
        }
    }

    /// <summary>
    /// A native class of the bridge (a reactor, a monitor, a menu) as the stand-in keeps it:
    /// the callback and the managed parts that the bridge handed its constructor.
    /// </summary>
    internal sealed class BridgeObject
    {
        internal BridgeObject(nint callback, params object[] parts)
        {
            Callback = callback;
            Parts = parts;
        }

        internal nint Callback { get; }

        internal object[] Parts { get; }
    }
}
