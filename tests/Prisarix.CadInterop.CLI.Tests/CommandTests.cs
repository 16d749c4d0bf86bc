using System;
using Prisarix.CadInterop.Commands;
using Prisarix.CadInterop.Objects.Primitives;
using Xunit;

namespace Prisarix.CadInterop.CLI.Tests
{
    public class CommandTests
    {
        [Fact]
        public void TheCadRunsAPluginCommandByNameInTheLockedCurrentDocument()
        {
            using var bridge = new Bridge(true, "A.dwg", "B.dwg");
            var manager = bridge.Service<CadCommandManagerInternal>("m_cadCommandManager");
            // Takes the bridge's wrapper for the second document and makes that document current
            // in the CAD, so the cookie the command receives must be this very wrapper.
            var current = bridge.Service<CliDocManager>("m_docManager").GetDocuments()[1];
            bridge.Cad.CurrentDocument = bridge.Cad.Documents[1];
            ICadDocument runIn = null;
            int locks = 0;
            // The command records the document it got and the lock count seen while it runs. The
            // expected (1, 0) means one lock during the call and none after it.
            manager.AddCadCommand(new ModalCadCommand("DRAW", CadCommandType.Transparent | CadCommandType.UsePickSet,
                cookie => (runIn, locks) = (cookie.Document, bridge.Cad.Documents[1].LockCount)));

            bridge.Cad.RunCommand("DRAW");

            Assert.Equal(global::Native.CadCommandType.Transparent | global::Native.CadCommandType.UsePickSet, bridge.Cad.Commands["DRAW"].Type);
            Assert.Same(current, runIn);
            Assert.Equal((1, 0), (locks, bridge.Cad.Documents[1].LockCount));
        }

        [Fact]
        public void AModalCommandFailsWithNoCurrentDocumentAndUnlocksItsDocumentWhenItThrows()
        {
            using var bridge = new Bridge(true, "A.dwg");
            var manager = bridge.Service<CadCommandManagerInternal>("m_cadCommandManager");
            manager.AddCadCommand(new ModalCadCommand("FAIL", CadCommandType.Modal, cookie => throw new NotSupportedException()));

            // The exception from the command reaches the RunCommand caller, and the lock count is
            // back to 0, so the document is unlocked on the failure path too.
            Assert.Throws<NotSupportedException>(() => bridge.Cad.RunCommand("FAIL"));
            Assert.Equal(0, bridge.Cad.Documents[0].LockCount);

            // With no current document a modal command cannot run, and the error message names
            // currentDocument.
            bridge.Cad.CurrentDocument = null;
            Assert.Contains("currentDocument", Assert.Throws<InvalidOperationException>(() => bridge.Cad.RunCommand("FAIL")).Message);
        }

        [Fact]
        public void ASessionCommandRunsWithoutADocumentReusesItsDelegateAndLeavesTheCadAtUnload()
        {
            var bridge = new Bridge(true);
            var manager = bridge.Service<CadCommandManagerInternal>("m_cadCommandManager");
            int runs = 0;
            var command = new SessionCadCommand("SESSION", CadCommandType.Modal, () => runs++);
            manager.AddCadCommand(command);
            // Kept so it can be compared after a second AddCadCommand of the same object. The
            // pointer must be unchanged and the run count 1, so registering again neither swaps
            // the function nor runs the command.
            nint function = bridge.Cad.Commands["SESSION"].Function;

            manager.AddCadCommand(command);
            bridge.Cad.RunCommand("SESSION");

            Assert.Equal((function, 1), (bridge.Cad.Commands["SESSION"].Function, runs));
            Assert.Throws<ArgumentNullException>(() => manager.AddCadCommand((ModalCadCommand)null));
            Assert.Throws<ArgumentNullException>(() => manager.AddCadCommand((SessionCadCommand)null));

            bridge.Dispose();
            Assert.Empty(bridge.Cad.Commands);
        }
    }
}
