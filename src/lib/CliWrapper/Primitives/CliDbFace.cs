using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI.Primitives
{
    unsafe internal sealed class CliDbFace : CliDbEntity,
        IDbFaceInternal
    {
        #region Implementation
        private IGateDbFace* m_face;
        #endregion
    }
}
