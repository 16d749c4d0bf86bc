/*
 * Wraps a native polyface mesh entity that creates two kinds of entries, vertices and faces, each
 * through its own factory. Both factories come from the same provider but are built separately,
 * each on the first request of its kind. A mesh that only ever creates vertices therefore never
 * builds a face factory. OnLastClose disposes and clears whichever factories exist, then runs the
 * base cleanup.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbPolyFaceMeshEntries;
using Prisarix.CadInterop.Objects.Primitives.Exceptions;

namespace Prisarix.CadInterop.CLI.Primitives
{
    unsafe internal sealed class CliDbPolyFaceMesh : CliDbEntity,
        IDbPolyFaceMeshInternal
    {
        internal unsafe CliDbPolyFaceMesh(IGateDbPolyFaceMesh* polyFaceMesh, IDbPolyFaceMeshEntryFactoryProvider polyFaceMeshEntryFactoryProvider, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateCadDbEntity*)polyFaceMesh, databaseFactory)
        {
            m_polyFaceMesh = polyFaceMesh;
            m_polyFaceMeshEntryFactoryProvider = polyFaceMeshEntryFactoryProvider;
        }

        public CadDbEntryBase<T> NewVertexEntry<T>() where T : class, IDbPolyFaceMeshVertex
        {
            // When OnLastClose has set this field to null, the next vertex request gets a new
            // factory from the provider.
            m_vertexEntryFactory ??= m_polyFaceMeshEntryFactoryProvider.ProvideVertexEntryFactory();
            return m_vertexEntryFactory.Create<T>(this);
        }

        public CadDbEntryBase<T> NewFaceEntry<T>() where T : class, IDbFaceRecord
        {
            m_faceEntryFactory ??= m_polyFaceMeshEntryFactoryProvider.ProvideFaceEntryFactory();
            return m_faceEntryFactory.Create<T>(this);
        }

        protected override sealed void OnLastClose()
        {
            // The null-conditional calls handle a factory that was never requested.
            m_faceEntryFactory?.Dispose();
            m_faceEntryFactory = null;

            m_vertexEntryFactory?.Dispose();
            m_vertexEntryFactory = null;

            base.OnLastClose();
        }

        #region Implementation
        private IGateDbPolyFaceMesh* m_polyFaceMesh;
        private DbPolyFaceMeshVertexEntryFactory? m_vertexEntryFactory;
        private DbPolyFaceMeshFaceEntryFactory? m_faceEntryFactory;
        private IDbPolyFaceMeshEntryFactoryProvider m_polyFaceMeshEntryFactoryProvider;
        #endregion
    }
}
