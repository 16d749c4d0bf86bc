/*
 * Wraps a native circle as a curve object, keeping its raw unmanaged pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.Interop
{
    internal sealed class DbCircle : DbCurve, IDbCircleInternal
	{
		#region DbCircle Members
		private unsafe Native.IDbCircle *m_circle;
		#endregion
	}
}
