namespace Prisarix.CadInterop.Objects.Primitives.Polygon;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Native;
using Prisarix.Scaffolding.PInvoke;

internal sealed unsafe class CliDbFaceRecord : CliDbEntity, IDbFaceRecordInternal
{
    private IGateDbFaceRecord* m_faceRecord;

    internal IGateDbFaceRecord* NativeFaceRecord()
    {
        return m_faceRecord;
    }
}
