/*
 * Builds entry objects that pair a container CAD object with an optional string key. Each provider
 * class returns a fresh factory of one fixed type per call through DbEntryFactoryProvider.Provide.
 * A factory's Create stores the container with a null key, except the dictionary factory, which
 * takes the dictionary and key together from a DbDictionaryEntryData record. The polyface mesh
 * provider alone supplies two factories, one for vertex entries and one for face entries.
 */
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.Objects.Primitives.Entries
{
    /// <summary>
    /// T is not stored, since no field has type T; it only fixes at compile time the object type
    /// the entry is for.
    /// </summary>
    public class CadDbEntryBase<T> where T : class, ICadDbObject
    {
        private readonly ICadDbObject m_container;
        /// <summary>
        /// May be null: the generic DbEntryFactory always passes null, and only the dictionary
        /// factory supplies a key.
        /// </summary>
        private readonly string m_key;

        internal CadDbEntryBase(ICadDbObject container, string key)
        {
            // Only the container is checked; a null or empty key is accepted as is.
            Guard.ThrowIf.Argument.IsNull(container, nameof(container));
            m_container = container;
            m_key = key;
        }
    }

    public abstract class DbEntryFactory : Disposable
    {
        internal CadDbEntryBase<T> Create<T>(ICadDbObject container) where T : class, ICadDbObject
        {
            ThrowIfDisposed();
            // The container goes through the constructor's null check, and every entry made here
            // has a null key.
            return new CadDbEntryBase<T>(container, null);
        }
    }

    public abstract class DbEntryFactoryProvider : Disposable
    {
        /// <summary>
        /// The new() constraint lets this create the factory directly; each call returns a separate
        /// Disposable instance that the provider keeps no reference to, so the caller owns it.
        /// </summary>
        protected TFactory Provide<TFactory>() where TFactory : DbEntryFactory, new()
        {
            ThrowIfDisposed();
            return new TFactory();
        }
    }
}

namespace Prisarix.CadInterop.Objects.Primitives.Entries.DbBlockTableRecordEntries
{
    public sealed class DbBlockTableRecordEntryFactory : DbEntryFactory { }

    public interface IDbBlockTableRecordEntryFactoryProvider
    {
        DbBlockTableRecordEntryFactory Provide();
    }

    public sealed class DbBlockTableRecordEntryFactoryProvider : DbEntryFactoryProvider, IDbBlockTableRecordEntryFactoryProvider
    {
        /// <summary>
        /// Fixes TFactory so callers of the interface get a DbBlockTableRecordEntryFactory without
        /// naming the generic method; the providers below follow the same pattern.
        /// </summary>
        public DbBlockTableRecordEntryFactory Provide() => Provide<DbBlockTableRecordEntryFactory>();
    }
}

namespace Prisarix.CadInterop.Objects.Primitives.Entries.DbBlockTableEntries
{
    public sealed class DbBlockTableEntryFactory : DbEntryFactory { }

    public interface IDbBlockTableEntryFactoryProvider
    {
        DbBlockTableEntryFactory Provide();
    }

    public sealed class DbBlockTableEntryFactoryProvider : DbEntryFactoryProvider, IDbBlockTableEntryFactoryProvider
    {
        public DbBlockTableEntryFactory Provide() => Provide<DbBlockTableEntryFactory>();
    }
}

namespace Prisarix.CadInterop.Objects.Primitives.Entries.DbSymbolTableEntries
{
    public sealed class DbSymbolTableEntryFactory : DbEntryFactory { }

    public interface IDbSymbolTableEntryFactoryProvider
    {
        DbSymbolTableEntryFactory Provide();
    }

    public sealed class DbSymbolTableEntryFactoryProvider : DbEntryFactoryProvider, IDbSymbolTableEntryFactoryProvider
    {
        public DbSymbolTableEntryFactory Provide() => Provide<DbSymbolTableEntryFactory>();
    }
}

namespace Prisarix.CadInterop.Objects.Primitives.Entries.Db3DPolylineEntries
{
    public sealed class Db3DPolylineEntryFactory : DbEntryFactory { }

    public interface IDb3DPolylineEntryFactoryProvider
    {
        Db3DPolylineEntryFactory Provide();
    }

    public sealed class Db3DPolylineEntryFactoryProvider : DbEntryFactoryProvider, IDb3DPolylineEntryFactoryProvider
    {
        public Db3DPolylineEntryFactory Provide() => Provide<Db3DPolylineEntryFactory>();
    }
}

namespace Prisarix.CadInterop.Objects.Primitives.Entries.DbPolygonMeshEntries
{
    public sealed class DbPolygonMeshEntryFactory : DbEntryFactory { }

    public interface IDbPolygonMeshEntryFactoryProvider
    {
        DbPolygonMeshEntryFactory Provide();
    }

    public sealed class DbPolygonMeshEntryFactoryProvider : DbEntryFactoryProvider, IDbPolygonMeshEntryFactoryProvider
    {
        public DbPolygonMeshEntryFactory Provide() => Provide<DbPolygonMeshEntryFactory>();
    }
}

namespace Prisarix.CadInterop.Objects.Primitives.Entries.DbPolyFaceMeshEntries
{
    public sealed class DbPolyFaceMeshVertexEntryFactory : DbEntryFactory { }

    public sealed class DbPolyFaceMeshFaceEntryFactory : DbEntryFactory { }

    public interface IDbPolyFaceMeshEntryFactoryProvider
    {
        DbPolyFaceMeshVertexEntryFactory ProvideVertexEntryFactory();

        DbPolyFaceMeshFaceEntryFactory ProvideFaceEntryFactory();
    }

    public sealed class DbPolyFaceMeshEntryFactoryProvider : DbEntryFactoryProvider, IDbPolyFaceMeshEntryFactoryProvider
    {
        /// <summary>
        /// Each call creates a new factory, so vertex and face factories are independent instances.
        /// </summary>
        public DbPolyFaceMeshVertexEntryFactory ProvideVertexEntryFactory() => Provide<DbPolyFaceMeshVertexEntryFactory>();

        public DbPolyFaceMeshFaceEntryFactory ProvideFaceEntryFactory() => Provide<DbPolyFaceMeshFaceEntryFactory>();
    }
}

namespace Prisarix.CadInterop.Objects.Primitives.Entries.DbDictionaryEntries
{
    /// <summary>
    /// Bundles the container and key so the dictionary factory can take both in one argument.
    /// </summary>
    public sealed record DbDictionaryEntryData(IDbDictionaryInternal Dictionary, string Key);

    public sealed class DbDictionaryEntryFactory : DbEntryFactory
    {
        /// <summary>
        /// An overload, not an override: given a DbDictionaryEntryData it uses the data's key,
        /// while the inherited Create(container) still produces entries with a null key.
        /// </summary>
        internal CadDbEntryBase<T> Create<T>(DbDictionaryEntryData data) where T : class, ICadDbObject
        {
            ThrowIfDisposed();
            return new CadDbEntryBase<T>(data.Dictionary, data.Key);
        }
    }

    public interface IDbDictionaryEntryFactoryProvider
    {
        DbDictionaryEntryFactory Provide();
    }

    public sealed class DbDictionaryEntryFactoryProvider : DbEntryFactoryProvider, IDbDictionaryEntryFactoryProvider
    {
        public DbDictionaryEntryFactory Provide() => Provide<DbDictionaryEntryFactory>();
    }
}
