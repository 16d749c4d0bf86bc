using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop
{
    /// <summary>Identifies an object of a drawing database.</summary>
    public readonly record struct ObjectId(long Value);

    /// <summary>Identifies a drawing database.</summary>
    public readonly record struct CadDatabaseId(long Value);

    /// <summary>Handle of a drawing database object.</summary>
    public readonly record struct DbHandle(long Value);

    /// <summary>Point in model space.</summary>
    public readonly record struct CadPoint3D(double X, double Y, double Z);

    /// <summary>Transformation matrix.</summary>
    public sealed class CadMatrix3D
    {
    }

    /// <summary>Security parameters of a drawing.</summary>
    public sealed class SecurityParams
    {
    }

    /// <summary>Drawing file format version.</summary>
    public enum DbDwgVersion
    {
        Unknown
    }

    /// <summary>Describes a kind of drawing database object.</summary>
    public sealed record CadObjectDescriptor(string Name);

    /// <summary>How an object is opened.</summary>
    public enum OpenMode
    {
        ForRead,
        ForWrite,
        ForNotify
    }

    /// <summary>Status that the CAD reports for a call.</summary>
    public enum ErrorStatus
    {
        Ok,
        Again,
        KeyNotFound,
        OutOfMemory,
        NotImplementedYet,
        NotAnEntity,
        PermanentlyErased,
        InvalidInput,
        DuplicatedKey,
        InvalidKey,
        DegenerateGeometry,
        WasOpenForWrite,
        WasOpenForRead,
        IllegalEntityType,
        LockChangeInProgress,
        NoDocument,
        LockViolation,
        NotApplicable,
        ActiveDocumentSwitchDisabled,
        WasErased,
        InvalidDrawingFile,
        RecordNameAlreadyExists,
        NotAllowedForThisProxy,
        NoDatabase,
        NotOpenForWrite,
        NotOpenForRead,
        CreateFailed,
        InvalidIndex,
        InvalidAxis,
        FileNotFound
    }

    /// <summary>Code that runs in the CAD's application context.</summary>
    public delegate void ApplicationContextDelegate(ApplicationState state);

    /// <summary>State handed to code that runs in the CAD's application context.</summary>
    public sealed class ApplicationState
    {
        internal ApplicationState(CadDocumentCookie documentCookie)
        {
            DocumentCookie = documentCookie;
        }

        /// <summary>Lock of the document the code works with, or null.</summary>
        public CadDocumentCookie DocumentCookie { get; }
    }
}
