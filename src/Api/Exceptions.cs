/*
 * Declares the exception types of the interop layer. Most are parameterless and carry nothing
 * beyond their type, while UnknownException and WinAPIException take a message. Many names
 * parallel ErrorStatus members, for example InvalidKey and InvalidKeyException.
 */
using System;

namespace Prisarix.CadInterop.Exceptions
{
    public sealed class UnknownException : Exception
    {
        public UnknownException(string message) : base(message) { }
    }

    public sealed class WinAPIException : Exception
    {
        public WinAPIException(string message) : base(message) { }
    }

    /// <summary>
    /// Built with the parameterless base constructor, so Message is the default text supplied by
    /// Exception.
    /// </summary>
    public sealed class CadApplicationNotRunningException : Exception { }

    public sealed class DocumentWasClosedException : Exception { }

    /// <summary>
    /// None of these classes declares a constructor taking an inner exception, so a cause cannot be
    /// attached when one is thrown.
    /// </summary>
    public sealed class CreateFailedException : Exception { }
    public sealed class DegenerateGeometryException : Exception { }
    public sealed class DocumentSwitchDisabledException : Exception { }
    public sealed class DuplicateKeyException : Exception { }
    public sealed class DuplicateRecordNameException : Exception { }
    /// <summary>
    /// FileNotFoundException, KeyNotFoundException and OutOfMemoryException share names with types
    /// in System.IO, System.Collections.Generic and System, so code that imports this namespace
    /// together with those must qualify the name to avoid an ambiguity error.
    /// </summary>
    public sealed class FileNotFoundException : Exception { }
    public sealed class IllegalEntityTypeException : Exception { }
    public sealed class InvalidAxisException : Exception { }
    public sealed class InvalidDrawingException : Exception { }
    public sealed class InvalidIndexException : Exception { }
    public sealed class InvalidInputException : Exception { }
    public sealed class InvalidKeyException : Exception { }
    public sealed class KeyNotFoundException : Exception { }
    public sealed class LockChangeInProgressException : Exception { }
    public sealed class LockViolationException : Exception { }
    public sealed class NoDatabaseException : Exception { }
    public sealed class NoDocumentException : Exception { }
    public sealed class NotAllowedForThisProxyException : Exception { }
    public sealed class NotAnEntityException : Exception { }
    public sealed class NotApplicableException : Exception { }
    public sealed class NotImplementedYetException : Exception { }
    public sealed class NotOpenForReadException : Exception { }
    public sealed class NotOpenForWriteException : Exception { }
    public sealed class OutOfMemoryException : Exception { }
    public sealed class PermanentlyErasedException : Exception { }
    public sealed class WasErasedException : Exception { }
    public sealed class WasOpenForReadException : Exception { }
    public sealed class WasOpenForWriteException : Exception { }
}
