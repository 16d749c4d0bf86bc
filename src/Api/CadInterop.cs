/*
 * Declares the shared value types of the interop layer: numeric identifiers, a 3D point, open
 * modes, error statuses and the state handed to application-context callbacks.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop
{
    /// <summary>
    /// ObjectId, CadDatabaseId and DbHandle each wrap a long but are distinct types, so one cannot
    /// be passed where another is expected; equality compares Value.
    /// </summary>
    public readonly record struct ObjectId(long Value);

    public readonly record struct CadDatabaseId(long Value);

    public readonly record struct DbHandle(long Value);

    public readonly record struct CadPoint3D(double X, double Y, double Z);

    public sealed class CadMatrix3D
    {
    }

    public sealed class SecurityParams
    {
    }

    public enum DbDwgVersion
    {
        Unknown
    }

    public sealed record CadObjectDescriptor(string Name);

    public enum OpenMode
    {
        ForRead,
        ForWrite,
        ForNotify
    }

    public enum ErrorStatus
    {
        /// <summary>
        /// Ok is the first member and so has the value 0, which is also what default(ErrorStatus)
        /// yields.
        /// </summary>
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

    public delegate void ApplicationContextDelegate(ApplicationState state);

    public sealed class ApplicationState
    {
        /// <summary>
        /// Only this assembly can build an ApplicationState; the cookie passed in is exposed
        /// unchanged through DocumentCookie.
        /// </summary>
        internal ApplicationState(CadDocumentCookie documentCookie)
        {
            DocumentCookie = documentCookie;
        }

        public CadDocumentCookie DocumentCookie { get; }
    }
}
