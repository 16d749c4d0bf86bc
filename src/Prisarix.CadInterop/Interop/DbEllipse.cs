/*
 * Wraps a native ellipse as a curve object, keeping its raw unmanaged pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.Interop
{
    internal sealed class DbEllipse : DbCurve, IDbEllipseInternal
	{
		#region DbEllipse Members
		private unsafe Native.IDbEllipse *m_ellipse;
		#endregion
	}
}
