/*
 * Translates native ErrorStatus codes into managed exceptions for callers that wrap native calls
 * as Throw.IfFail(call). Ok and Again return normally; each status listed below maps to its own
 * exception type; any other status ends in UnknownException carrying the numeric code as text. The
 * checks run in sequence against distinct values, so at most one can match and their order does
 * not change the result.
 */
using Prisarix.CadInterop.Exceptions;
using Native;


namespace Prisarix.CadInterop
{
    internal static class Throw
    {
        internal static void IfFail(ErrorStatus status)
        {
            // Again counts as success, so callers cannot tell it apart from Ok after this method
            // returns.
            if (ErrorStatus.Ok == status || ErrorStatus.Again == status)
            {
                return;
            }

            if (ErrorStatus.KeyNotFound == status)
            {
                throw new KeyNotFoundException();
            }

            if (ErrorStatus.OutOfMemory == status)
            {
                throw new OutOfMemoryException();
            }

            if (ErrorStatus.NotImplementedYet == status)
            {
                throw new NotImplementedYetException();
            }

            if (ErrorStatus.NotAnEntity == status)
            {
                throw new NotAnEntityException();
            }

            if (ErrorStatus.PermanentlyErased == status)
            {
                throw new PermanentlyErasedException();
            }

            if (ErrorStatus.InvalidInput == status)
            {
                throw new InvalidInputException();
            }

            // The exception type name differs from the status name: DuplicatedKey maps to
            // DuplicateKeyException.
            if (ErrorStatus.DuplicatedKey == status)
            {
                throw new DuplicateKeyException();
            }

            if (ErrorStatus.InvalidKey == status)
            {
                throw new InvalidKeyException();
            }

            if (ErrorStatus.DegenerateGeometry == status)
            {
                throw new DegenerateGeometryException();
            }

            if (ErrorStatus.WasOpenForWrite == status)
            {
                throw new WasOpenForWriteException();
            }

            if (ErrorStatus.WasOpenForRead == status)
            {
                throw new WasOpenForReadException();
            }

            if (ErrorStatus.IllegalEntityType == status)
            {
                throw new IllegalEntityTypeException();
            }

            if (ErrorStatus.LockChangeInProgress == status)
            {
                throw new LockChangeInProgressException();
            }

            if (ErrorStatus.NoDocument == status)
            {
                throw new NoDocumentException();
            }

            if (ErrorStatus.LockViolation == status)
            {
                throw new LockViolationException();
            }

            if (ErrorStatus.NotApplicable == status)
            {
                throw new NotApplicableException();
            }

            // ActiveDocumentSwitchDisabled maps to the shorter DocumentSwitchDisabledException.
            if (ErrorStatus.ActiveDocumentSwitchDisabled == status)
            {
                throw new DocumentSwitchDisabledException();
            }

            if (ErrorStatus.WasErased == status)
            {
                throw new WasErasedException();
            }

            if (ErrorStatus.InvalidDrawingFile == status)
            {
                throw new InvalidDrawingException();
            }

            // A record name collision surfaces as DuplicateRecordNameException.
            if (ErrorStatus.RecordNameAlreadyExists == status)
            {
                throw new DuplicateRecordNameException();
            }

            if (ErrorStatus.NotAllowedForThisProxy == status)
            {
                throw new NotAllowedForThisProxyException();
            }

            if (ErrorStatus.NoDatabase == status)
            {
                throw new NoDatabaseException();
            }

            if (ErrorStatus.NotOpenForWrite == status)
            {
                throw new NotOpenForWriteException();
            }

            if (ErrorStatus.NotOpenForRead == status)
            {
                throw new NotOpenForReadException();
            }

            if (ErrorStatus.CreateFailed == status)
            {
                throw new CreateFailedException();
            }

            if (ErrorStatus.InvalidIndex == status)
            {
                throw new InvalidIndexException();
            }

            if (ErrorStatus.InvalidAxis == status)
            {
                throw new InvalidAxisException();
            }

            if (ErrorStatus.FileNotFound == status)
            {
                throw new FileNotFoundException();
            }

            // Fallback for every status not matched above; for example, a status whose underlying
            // value is 42 throws UnknownException with the message "42".
            int code = (int)status;
            throw new UnknownException(code.ToString());
        }
    }
}
