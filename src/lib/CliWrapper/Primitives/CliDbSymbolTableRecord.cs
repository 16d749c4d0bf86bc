using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Exceptions;

namespace Prisarix.CadInterop.CLI.Primitives
{
    unsafe internal class CliDbSymbolTableRecord : CliDbObject,
        IDbSymbolTableRecord
    {
        protected override void OnLastClose()
        {
            base.OnLastClose();
        }

        #region Implementation
        private IGateDbSymbolTableRecord* m_dbSymbolTableRecord;
        #endregion
    }
}
