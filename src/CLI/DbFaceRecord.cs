/*
 * Entity wrapper for a native face record; NativeFaceRecord exposes its stored pointer to other
 * code.
 */
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;

internal sealed class DbFaceRecord : DbEntity, IDbFaceRecordInternal
{
#nullable disable

    #region Common members

    /// <summary>
    /// The accessor returns this pointer as is, so callers share the native object rather than a
    /// copy.
    /// </summary>
    private unsafe Native.IDbFaceRecord* m_faceRecord;

    #endregion

    #region Interface support

    #region Common

    // return this.m_faceRecord
    internal unsafe Native.IDbFaceRecord* NativeFaceRecord() => m_faceRecord;

    #endregion

    #endregion
}
