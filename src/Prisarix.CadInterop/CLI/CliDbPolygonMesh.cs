/*
 * Wraps a native polygon mesh as a managed entity and creates typed vertex entries for it. Entries
 * come from a factory that is fetched from the provider on first use and disposed when the last
 * handle closes.
 */
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbPolygonMeshEntries;

namespace Prisarix.CadInterop.CLI;

internal sealed unsafe partial class CliDbPolygonMesh : CliDbEntity, IDbPolygonMeshInternal
{
	internal unsafe CliDbPolygonMesh(IGateDbPolygonMesh* mesh, IDbPolygonMeshEntryFactoryProvider polygonMeshEntryFactoryProvider, ICadDatabaseCachingFactory databaseFactory)
		: base((IGateCadDbEntity*)mesh, databaseFactory)
	{
		m_mesh = mesh;
		m_polygonMeshEntryFactoryProvider = polygonMeshEntryFactoryProvider;
	}

	private IGateDbPolygonMesh* m_mesh;
	private DbPolygonMeshEntryFactory? m_polygonMeshEntryFactory;
	private IDbPolygonMeshEntryFactoryProvider m_polygonMeshEntryFactoryProvider;

	public CadDbEntryBase<T> NewEntry<T>()
		where T : class, IDbPolygonMeshVertex
	{
		// Only the first call, or the first after a last close, asks the provider.
		m_polygonMeshEntryFactory ??= m_polygonMeshEntryFactoryProvider.Provide();
		return m_polygonMeshEntryFactory.Create<T>(this);
	}

	protected sealed override void OnLastClose()
	{
		m_polygonMeshEntryFactory?.Dispose();
		// Nulling the field makes the next NewEntry fetch a new factory rather than use a disposed
		// one.
		m_polygonMeshEntryFactory = null;
		base.OnLastClose();
	}
}
