/*
 * Wraps a native face pointer as an entity. The base CliDbEntity gets it cast to
 * IGateCadDbEntity*, and this class keeps the face-typed pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI.Primitives
{
    unsafe internal sealed class CliDbFace : CliDbEntity,
        IDbFaceInternal
    {
        internal unsafe CliDbFace(IGateDbFace* face, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateCadDbEntity*)face, databaseFactory)
        {
            m_face = face;
        }

        #region Implementation
        private IGateDbFace* m_face;
        #endregion
    }
}
