/*
 * Wraps a native 3D polyline as a curve and creates vertex entries through a factory. The factory
 * is obtained from the injected provider on the first NewEntry call. When the object is last
 * closed, the factory is disposed and cleared, so a later NewEntry gets a fresh factory from the
 * provider.
 */
using Prisarix.CadInterop.Extensions;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;
using Prisarix.CadInterop.Objects.Primitives.Entries.Db3DPolylineEntries;
using Prisarix.CadInterop.Objects.Primitives.Extensions;


namespace Prisarix.CadInterop;

internal sealed unsafe class CliDb3DPolyline : CliDbCurve, IDb3DPolylineInternal
{
    internal unsafe CliDb3DPolyline(IGateDb3DPolyline* polyline, IDb3DPolylineEntryFactoryProvider polylineEntryFactoryProvider, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbCurve*)polyline, databaseFactory)
    {
        m_polyline = polyline;
        m_polylineEntryFactoryProvider = polylineEntryFactoryProvider;
    }

    /// <summary>
    /// Null until the first NewEntry call, and null again after the last close.
    /// </summary>
    Db3DPolylineEntryFactory? m_polylineEntryFactory;
    IDb3DPolylineEntryFactoryProvider m_polylineEntryFactoryProvider = null!;
    IGateDb3DPolyline* m_polyline;

    #region Entry
    public CadDbEntryBase<T> NewEntry<T>() where T: class, IDb3DPolylineVertex => (m_polylineEntryFactory ??= m_polylineEntryFactoryProvider.Provide()).Create<T>(this);

    protected sealed override void OnLastClose()
    {
        m_polylineEntryFactory?.Dispose();
        m_polylineEntryFactory = null;

        // Runs only after the entry factory has been released.
        base.OnLastClose();
    }
    #endregion
}
