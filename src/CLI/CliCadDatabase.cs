/*
 * Presents a native database, passed in as a raw pointer, through ICadDatabase.
 * CadDatabaseFactory.Create builds it after registering a native reactor on the database. This
 * object takes over that reactor and its managed counterpart and releases both through
 * DatabaseReactorFactory when disposed. Every public member first calls ThrowIfDisposed. The Id is
 * read once at creation, and the native database pointer itself is never released here.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Prisarix.CadInterop;

using Prisarix.CadInterop.Reactors.DatabaseReactors;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;
using Prisarix.CadInterop.Services;

using Guard;

using Prisarix.Scaffolding;

internal sealed class CliCadDatabase : Disposable, ICadDatabase
{
    #region Fields
    /// <summary>
    /// Managed half of the reactor pair. The native reactor in m_cliDatabaseReactor was constructed
    /// around it, and reactors passed to AddDatabaseReactor are registered on it.
    /// </summary>
    private DatabaseReactorInternal m_managedDatabaseReactor;
    /// <summary>
    /// Native reactor that the factory registered on m_database. This object owns it and deletes it
    /// through m_databaseReactorFactory, because that factory's Create allocated it.
    /// </summary>
    private unsafe CLI.IDatabaseReactor* m_cliDatabaseReactor;
    /// <summary>
    /// Captured from the native database at creation. The Id getter returns this stored value
    /// without touching m_database again.
    /// </summary>
    private CadDatabaseId m_id;
    /// <summary>
    /// Not owned: disposal leaves this pointer alone, and NativeInstance hands it out. The same
    /// address is the key in CadDatabaseCachingFactory.
    /// </summary>
    private unsafe IGateCadDatabase* m_database;
    /// <summary>
    /// Kept so disposal can call Delete, which does not check whether the factory itself has been
    /// disposed.
    /// </summary>
    private DatabaseReactorFactory m_databaseReactorFactory;
    #endregion

    #region Initialization and termination
    internal unsafe CliCadDatabase(IGateCadDatabase* database, CadDatabaseId id,
        DatabaseReactorInternal managedDatabaseReactor, CLI.IDatabaseReactor* cliDatabaseReactor,
        DatabaseReactorFactory databaseReactorFactory)
    {
        // Assigned before the checks, so the Dispose(true) call on a failed check still has the
        // reactor fields it needs to release.
        m_database = database;
        m_id = id;
        m_managedDatabaseReactor = managedDatabaseReactor;
        m_cliDatabaseReactor = cliDatabaseReactor;
        m_databaseReactorFactory = databaseReactorFactory;

        // When exception occurs in constructor dispose must be called
        // to unwind all initialized members.
        bool completed = false;
        try
        {
            ThrowIf.Argument.IsNullPointer(database, "database");
            ThrowIf.Argument.IsNull<DatabaseReactorInternal>(managedDatabaseReactor, "managedDatabaseReactor");
            ThrowIf.Argument.IsNullPointer(cliDatabaseReactor, "cliDatabaseReactor");
            ThrowIf.Argument.IsNull<DatabaseReactorFactory>(databaseReactorFactory, "databaseReactorFactory");
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                Dispose(true);
            }
        }
    }
    #endregion

    #region Methods
    protected sealed override unsafe void FreeUnmanagedResources()
    {
        // Each half is nulled after release, so a repeated call releases nothing twice. The null
        // checks also cover a failed constructor that received a null reactor.
        if (m_managedDatabaseReactor != null)
        {
            m_managedDatabaseReactor.Dispose();
            m_managedDatabaseReactor = null;
        }
        if (m_cliDatabaseReactor != null)
        {
            // Delete destroys the native reactor and frees it with the same size used when it was
            // allocated.
            m_databaseReactorFactory.Delete(m_cliDatabaseReactor);
            m_cliDatabaseReactor = null;
        }
    }
    #endregion

    #region ICadDatabase implementation
    public CadDatabaseId Id
    {
        get
        {
            ThrowIfDisposed();
            return m_id;
        }
    }

    public ObjectId GetViewTableId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetUCSTableId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetViewportTableId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetRegAppTableId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetDimStyleTableId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetMlStyleDictionaryId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetGroupDictionaryId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetLayoutDictionaryId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetPlotStyleNameDictionaryId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetMaterialDictionaryId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetVisualStyleDictionaryId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetColorDictionaryId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetScaleListDictionaryId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetSectionManager()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId LayerZero()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GlobalMaterial()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId ByLayerMaterial()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId ByBlockMaterial()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public int ApproxNumObjects()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public int NumberOfSaves()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public DbDwgVersion LastSavedAsVersion()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public DbDwgVersion OriginalFileVersion()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public DbDwgVersion OriginalFileSavedByVersion()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void AddDatabaseReactor(IDatabaseReactor databaseReactor)
    {
        ThrowIfDisposed();
        ThrowIf.Argument.IsNull<IDatabaseReactor>(databaseReactor, "databaseReactor");
        // No native call is made. The reactor is added to the managed reactor object that the
        // native reactor was constructed with.
        m_managedDatabaseReactor.AddDatabaseReactor(databaseReactor);
    }

    public void RemoveDatabaseReactor(IDatabaseReactor databaseReactor)
    {
        ThrowIfDisposed();
        ThrowIf.Argument.IsNull<IDatabaseReactor>(databaseReactor, "databaseReactor");
        // Removes from that same managed reactor object, again without a native call.
        m_managedDatabaseReactor.RemoveDatabaseReactor(databaseReactor);
    }

    public IFileDependencyManager FileDependencyManager()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId XrefBlockId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public IntPtr ThumbnailBitmap()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool RetainOriginalThumbnailBitmap()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsEmr()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public DateTime Tdcreate()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public DateTime Tdupdate()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public DateTime Tducreate()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public DateTime Tduupdate()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public DbHandle Handseed()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public IDbDimStyleTableRecord GetDimstyleData()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsPartiallyOpened()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public IDbLayerStateManager GetLayerStateManager()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public IDbObjectContextManager ObjectContextManager()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId Tablestyle()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId MleaderStyleDictionaryId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId Mleaderstyle()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetDetailViewStyleDictionaryId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId DetailViewStyle()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId GetSectionViewStyleDictionaryId()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId SectionViewStyle()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public CadDbEntryBase<T> NewEntry<T>() where T : class, Prisarix.CadInterop.Objects.ICadDbObject
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId[] Purge()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public int CountHardReferences(ObjectId[] ids)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public string ClassDxfName(CadObjectDescriptor desc)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void CloseInput([MarshalAs(UnmanagedType.U1)]bool bCloseFile)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ICadDatabase Wblock()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ICadDatabase Wblock(ObjectId blockId)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ICadDatabase Wblock(ObjectId[] outObjIds, CadPoint3D basePoint)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId Insert(string pSourceBlockName, string pDestinationBlockName, ICadDatabase pDb, [MarshalAs(UnmanagedType.U1)]bool preserveSourceDatabase)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void Insert(CadMatrix3D xform, ICadDatabase pDb, [MarshalAs(UnmanagedType.U1)]bool preserveSourceDatabase)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public ObjectId Insert(string pBlockName, ICadDatabase pDb, [MarshalAs(UnmanagedType.U1)]bool preserveSourceDatabase)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public IDbIdMapping AbortDeepClone()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void Audit(IDbAuditInfo pInfo)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void RestoreOriginalXrefSymbols()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void RestoreForwardingXrefSymbols()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void SetThumbnailBitmap(IntPtr pBmp)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void SetRetainOriginalThumbnailBitmap([MarshalAs(UnmanagedType.U1)]bool retain)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool SetSecurityParams(SecurityParams pSecParams, [MarshalAs(UnmanagedType.U1)]bool bSetDbMod)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void ResetTimes()
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void SetDimstyleData(ObjectId id)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void SetDimstyleData(IDbDimStyleTableRecord pRec)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void UpdateExt([MarshalAs(UnmanagedType.U1)]bool doBestFit)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void SetTablestyle(ObjectId objId)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void SetMLeaderstyle(ObjectId objId)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void SetDetailViewStyle(ObjectId id)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }

    public void SetSectionViewStyle(ObjectId id)
    {
        ThrowIfDisposed();
        throw new NotImplementedException();
    }
    #endregion

    #region Native interop
    public unsafe IGateCadDatabase* NativeInstance()
    {
        ThrowIfDisposed();
        // The caller gets the pointer without ownership. This wrapper never frees it, so whether
        // it is valid depends on the native database, not on this object's disposal.
        return m_database;
    }
    #endregion
}
