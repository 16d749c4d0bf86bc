/*
 * Wraps a native face record pointer as an entity; it keeps the face-record-typed pointer
 * alongside the base class's entity view and returns it from NativeFaceRecord to code inside the
 * assembly.
 */
namespace Prisarix.CadInterop.Objects.Primitives.Polygon;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Native;
using Prisarix.Scaffolding.PInvoke;

internal sealed unsafe class CliDbFaceRecord : CliDbEntity, IDbFaceRecordInternal
{
    internal unsafe CliDbFaceRecord(IGateDbFaceRecord* faceRecord, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateCadDbEntity*)faceRecord, databaseFactory)
    {
        m_faceRecord = faceRecord;
    }

    private IGateDbFaceRecord* m_faceRecord;

    internal IGateDbFaceRecord* NativeFaceRecord()
    {
        return m_faceRecord;
    }
}
