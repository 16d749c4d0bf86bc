/*
 * Tests how CAD error statuses and Windows error codes become exceptions, and that disposing a
 * draw wrapper disposes the parts it hands out. IfFail is run for every ErrorStatus value, and the
 * exception type it throws, or null when it throws none, is compared with a full table. An
 * undefined status gives UnknownException with the number as its message. The Windows tests check
 * that code 2 gives the same message whether passed directly or read from the thread's last error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Prisarix.Scaffolding;
using StandInCad;
using Xunit;

namespace Prisarix.CadInterop.CLI.Tests
{
    public class ErrorTests
    {
        [Fact]
        public void IfFailPassesOkAndAgainAndThrowsTheExceptionOfEveryOtherStatus()
        {
            // The actual dictionary is built from Enum.GetValues, so this table must have a row
            // for every ErrorStatus member, and a member added to the enum without a row fails the
            // test. Ok and Again map to null, meaning IfFail throws nothing.
            var expected = new Dictionary<ErrorStatus, Type>
            {
                [ErrorStatus.Ok] = null,
                [ErrorStatus.Again] = null,
                [ErrorStatus.KeyNotFound] = typeof(Exceptions.KeyNotFoundException),
                [ErrorStatus.OutOfMemory] = typeof(Exceptions.OutOfMemoryException),
                [ErrorStatus.NotImplementedYet] = typeof(Exceptions.NotImplementedYetException),
                [ErrorStatus.NotAnEntity] = typeof(Exceptions.NotAnEntityException),
                [ErrorStatus.PermanentlyErased] = typeof(Exceptions.PermanentlyErasedException),
                [ErrorStatus.InvalidInput] = typeof(Exceptions.InvalidInputException),
                [ErrorStatus.DuplicatedKey] = typeof(Exceptions.DuplicateKeyException),
                [ErrorStatus.InvalidKey] = typeof(Exceptions.InvalidKeyException),
                [ErrorStatus.DegenerateGeometry] = typeof(Exceptions.DegenerateGeometryException),
                [ErrorStatus.WasOpenForWrite] = typeof(Exceptions.WasOpenForWriteException),
                [ErrorStatus.WasOpenForRead] = typeof(Exceptions.WasOpenForReadException),
                [ErrorStatus.IllegalEntityType] = typeof(Exceptions.IllegalEntityTypeException),
                [ErrorStatus.LockChangeInProgress] = typeof(Exceptions.LockChangeInProgressException),
                [ErrorStatus.NoDocument] = typeof(Exceptions.NoDocumentException),
                [ErrorStatus.LockViolation] = typeof(Exceptions.LockViolationException),
                [ErrorStatus.NotApplicable] = typeof(Exceptions.NotApplicableException),
                [ErrorStatus.ActiveDocumentSwitchDisabled] = typeof(Exceptions.DocumentSwitchDisabledException),
                [ErrorStatus.WasErased] = typeof(Exceptions.WasErasedException),
                [ErrorStatus.InvalidDrawingFile] = typeof(Exceptions.InvalidDrawingException),
                [ErrorStatus.RecordNameAlreadyExists] = typeof(Exceptions.DuplicateRecordNameException),
                [ErrorStatus.NotAllowedForThisProxy] = typeof(Exceptions.NotAllowedForThisProxyException),
                [ErrorStatus.NoDatabase] = typeof(Exceptions.NoDatabaseException),
                [ErrorStatus.NotOpenForWrite] = typeof(Exceptions.NotOpenForWriteException),
                [ErrorStatus.NotOpenForRead] = typeof(Exceptions.NotOpenForReadException),
                [ErrorStatus.CreateFailed] = typeof(Exceptions.CreateFailedException),
                [ErrorStatus.InvalidIndex] = typeof(Exceptions.InvalidIndexException),
                [ErrorStatus.InvalidAxis] = typeof(Exceptions.InvalidAxisException),
                [ErrorStatus.FileNotFound] = typeof(Exceptions.FileNotFoundException),
            };

            // Record.Exception returns null when IfFail does not throw, and the ?. keeps that
            // null, so passing statuses match the null rows.
            Assert.Equal(expected, Enum.GetValues<ErrorStatus>().ToDictionary(status => status, status => Record.Exception(() => Throw.IfFail(status))?.GetType()));
            // 99 has no row in the table, so it is not a defined member, and it takes the unknown
            // path. The message is the number as text.
            Assert.Equal("99", Assert.Throws<Exceptions.UnknownException>(() => Throw.IfFail((ErrorStatus)99)).Message);
        }

        [Fact]
        public void WinErrorCodeThrowsWinApiExceptionWithTheSystemMessageOfTheCodeOrOfTheLastError()
        {
            // The test only requires the word file in the system text for this code, ignoring
            // case, rather than the exact wording.
            string message = Assert.Throws<Exceptions.WinAPIException>(() => Exceptions.WinErrorCode.ThrowError(2)).Message;
            Assert.Contains("file", message, StringComparison.OrdinalIgnoreCase);

            // Each is run once before the last error is set, so that nothing between sets it again.
            Func<string> lastErrorMessage = () => Exceptions.WinErrorCode.ToStringLastError();
            Func<string> lastErrorException = () => Assert.Throws<Exceptions.WinAPIException>(Exceptions.WinErrorCode.ThrowLastError).Message;
            lastErrorMessage();
            lastErrorException();

            // Setting the last error again before the second call keeps anything the first call
            // did to it from reaching the second. Both results must equal the message from
            // ThrowError(2).
            Marshal.SetLastSystemError(2);
            Assert.Equal(message, lastErrorMessage());
            Marshal.SetLastSystemError(2);
            Assert.Equal(message, lastErrorException());
        }

        [Fact]
        public unsafe void DisposingADrawDisposesTheGeometryTraitsContextAndViewportItHandsOut()
        {
            var draw = new Draw();
            var worldDraw = new GiWorldDraw(draw.Native<Native.IGiWorldDraw>());
            var viewportDraw = new GiViewportDraw(draw.Native<Native.IGiViewportDraw>());
            var parts = new object[]
            {
                worldDraw.Geometry(), worldDraw.SubEntityTraits(), worldDraw.Context(),
                viewportDraw.ViewportGeometry(), viewportDraw.Viewport(), viewportDraw.SubEntityTraits(), viewportDraw.Context()
            }.Cast<Disposable>().ToList();
            // None of the seven handed-out parts reports disposed before the draws are disposed,
            // and all of them do afterwards.
            Assert.DoesNotContain(parts, Bridge.IsDisposed);

            worldDraw.Dispose();
            viewportDraw.Dispose();

            Assert.All(parts, part => Assert.True(Bridge.IsDisposed(part)));
        }
    }
}
