/*
 * Wraps a native line as a curve object, keeping its raw unmanaged pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.Interop
{
    internal sealed class DbLine : DbCurve, IDbLineInternal
	{
		#region DbLine Members
		private unsafe Native.IDbLine *m_line;
		#endregion
	}
}
