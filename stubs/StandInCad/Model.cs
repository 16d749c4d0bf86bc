// Stand-in CAD: documents, databases and their objects, palettes, and the parts of a draw.
using System.Collections.Generic;
using System.Linq;

namespace StandInCad
{
    /// <summary>A native object of the CAD with nothing of its own but its pointer and name.</summary>
    internal class Part : NativeObject
    {
        internal Part(string name = null) : base(8)
        {
            Name = name;
        }

        internal string Name { get; }
    }

    internal sealed partial class Document : NativeObject
    {
        internal Document(string name, Database database) : base(24)
        {
            Name = name;
            Database = database;
        }

        internal string Name { get; }

        internal Database Database { get; }

        internal int LockCount { get; set; }

        internal Part SelectionSetManager { get; } = new Part();
    }

    internal sealed partial class Database : NativeObject
    {
        private static long s_nextObjectId;

        internal Database(long id) : base(24)
        {
            Id = id;
            BlockTable = Add("BlockTable", null);
            ModelSpace = Add("BlockTableRecord", BlockTable);
        }

        internal long Id { get; }

        internal Dictionary<long, DbObject> Objects { get; } = new Dictionary<long, DbObject>();

        internal DbObject BlockTable { get; }

        internal DbObject ModelSpace { get; }

        internal bool Destroyed { get; private set; }

        /// <summary>Appends a new object of a kind (Line, Circle, BlockTableRecord, ...) to its owner.</summary>
        internal DbObject Add(string kind, DbObject owner)
        {
            var dbObject = new DbObject(++s_nextObjectId, kind, this);
            Objects.Add(dbObject.Id, dbObject);
            owner?.Entries.Add(dbObject);
            return dbObject;
        }

        internal void Destroy()
        {
            Destroyed = true;
            foreach (DbObject dbObject in Objects.Values)
            {
                dbObject.ReleaseNative();
            }
            ReleaseNative();
        }
    }

    internal sealed partial class DbObject : NativeObject
    {
        internal DbObject(long id, string kind, Database database) : base(24)
        {
            Id = id;
            Kind = kind;
            Database = database;
        }

        internal long Id { get; }

        internal string Kind { get; }

        internal Database Database { get; }

        internal bool Erased { get; set; }

        internal int OpenCount { get; set; }

        internal bool UndoRecording { get; set; } = true;

        /// <summary>For an object of a custom class, the bridge's native object that implements it.</summary>
        internal nint Implementation { get; set; }

        internal List<DbObject> Entries { get; } = new List<DbObject>();

        internal IEnumerable<DbObject> LiveEntries => Entries.Where(e => !e.Erased);
    }

    /// <summary>The pairs of ids that a deep clone made.</summary>
    internal sealed partial class IdMapping : NativeObject
    {
        internal IdMapping() : base(8)
        {
        }

        internal List<(long Key, long Value)> Pairs { get; } = new List<(long, long)>();
    }

    /// <summary>A palette of the CAD that can be resized and closed.</summary>
    internal sealed partial class Palette : NativeObject
    {
        internal Palette() : base(8)
        {
        }

        internal bool Closed { get; set; }

        /// <summary>Resizes the palette; its state monitors tell their watchers.</summary>
        internal void Resize(int width, int height)
        {
            foreach (BridgeObject monitor in Monitors)
            {
                ((Prisarix.CadInterop.CLI.ICadPaletteStateMonitorWatcher)monitor.Parts[0]).OnSizeChanged(width, height);
            }
        }

        internal List<BridgeObject> Monitors { get; } = new List<BridgeObject>();
    }

    /// <summary>What the CAD hands an object to draw itself with: its traits, context, geometry and viewport.</summary>
    internal sealed partial class Draw : NativeObject
    {
        internal Draw() : base(8)
        {
        }

        internal Part SubEntityTraits { get; } = new Part();

        internal Part Context { get; } = new Part();

        internal Part Geometry { get; } = new Part();

        internal Part Viewport { get; } = new Part();
    }
}
