/*
 * Wraps a native arc as a curve object, keeping its raw unmanaged pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.Interop
{
    internal sealed class DbArc : DbCurve, IDbArcInternal
	{
		#region DbArc Members
		private unsafe Native.IDbArc *m_arc;
		#endregion
	}
}
