/*
 * Base for curve wrappers: adds a native curve pointer to the entity wrapper and forwards
 * last-close handling to the entity base.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.Interop
{
    internal class DbCurve : DbEntity, IDbCurve 
	{
		protected override void OnLastClose()
		{
			base.OnLastClose();
		}

		#region DbCurve Members
		private unsafe Native.IDbCurve *m_curve;
		#endregion
	};
}
