using System;
using System.Linq;
using Prisarix.CadInterop.Exceptions;
using Prisarix.CadInterop.Objects.Primitives;
using StandInCad;
using Xunit;

namespace Prisarix.CadInterop.CLI.Tests
{
    public class DocumentTests
    {
        /// <summary>
        /// With 0 drawings the list must be empty. With 3 it must follow the CAD's order and return
        /// the same wrapper objects on a second call. In both cases no document iterator may be
        /// left in the CAD.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(3)]
        public void ListsTheOpenDocumentsInTheCadsOrderTheSameObjectsEachTime(int drawings)
        {
            using var bridge = new Bridge(true, Enumerable.Range(1, drawings).Select(i => i + ".dwg").ToArray());
            var docManager = bridge.Service<CliDocManager>("m_docManager");

            var documents = docManager.GetDocuments();

            Assert.Equal(bridge.Cad.Documents, documents.Select(StandIn));
            Assert.Equal(documents, docManager.GetDocuments());
            Assert.Empty(bridge.Cad.DocumentIterators);
        }

        [Fact]
        public void ADocumentTheCadClosedIsNoLongerListedAndRefusesUseUntilDisposed()
        {
            var bridge = new Bridge(true, "A.dwg", "B.dwg");
            var documents = bridge.Service<CliDocManager>("m_docManager").GetDocuments();
            var switcher = bridge.Service<CurrentDocumentSwitcherInternal>("m_currentDocumentSwitcher");
            var closed = (CadDocument)documents[1];

            // Closing B in the CAD drops it from the next listing. B's wrapper then throws
            // DocumentWasClosedException when used, and also when asked to become current, and the
            // CAD's current document stays A.
            bridge.Cad.CloseDrawing(bridge.Cad.Documents[1]);

            Assert.Equal(new[] { documents[0] }, bridge.Service<CliDocManager>("m_docManager").GetDocuments());
            Assert.NotNull(documents[0].SelectionSetManager);
            Assert.Throws<DocumentWasClosedException>(() => closed.SelectionSetManager);
            Assert.Throws<DocumentWasClosedException>(() => switcher.WorkWith(closed));
            Assert.Same(bridge.Cad.Documents[0], bridge.Cad.CurrentDocument);

            // Disposing the bridge disposes both wrappers, the one whose drawing was already
            // closed included.
            bridge.Dispose();
            Assert.True(Bridge.IsDisposed(closed));
            Assert.True(Bridge.IsDisposed((CadDocument)documents[0]));
        }

        [Fact]
        public void WorksWithADocumentAsTheCurrentOneAndRestoresThePreviousOne()
        {
            using var bridge = new Bridge(true, "A.dwg", "B.dwg");
            var documents = bridge.Service<CliDocManager>("m_docManager").GetDocuments();
            var switcher = bridge.Service<CurrentDocumentSwitcherInternal>("m_currentDocumentSwitcher");

            // Inside the using, B is the CAD's current document and no document is active.
            // Disposing the returned object makes A current again.
            using (switcher.WorkWith(documents[1]))
            {
                Assert.Same(bridge.Cad.Documents[1], bridge.Cad.CurrentDocument);
                Assert.Null(bridge.Cad.ActiveDocument);
            }

            Assert.Same(bridge.Cad.Documents[0], bridge.Cad.CurrentDocument);
        }

        [Fact]
        public void ActivatesTheDocumentWhenTheCadHasNoCurrentOneAndRefusesNull()
        {
            using var bridge = new Bridge(true, "A.dwg");
            var document = bridge.Service<CliDocManager>("m_docManager").GetDocuments()[0];
            var switcher = bridge.Service<CurrentDocumentSwitcherInternal>("m_currentDocumentSwitcher");
            // With no current document, the switch also activates the document. It is then both
            // current and active, and stays so after the returned object is disposed.
            bridge.Cad.CurrentDocument = null;

            switcher.WorkWith(document).Dispose();

            Assert.Same(bridge.Cad.Documents[0], bridge.Cad.CurrentDocument);
            Assert.Same(bridge.Cad.Documents[0], bridge.Cad.ActiveDocument);
            Assert.Throws<ArgumentNullException>(() => switcher.WorkWith(null));
        }

        [Fact]
        public void RunsADelegateInApplicationContextWithItsDocumentLockedWhileItRuns()
        {
            using var bridge = new Bridge(true, "A.dwg");
            var document = bridge.Service<CliDocManager>("m_docManager").GetDocuments()[0];
            Document standIn = bridge.Cad.Documents[0];
            ApplicationState seen = null;
            int locks = 0;

            // The delegate records the state it is given and the document's lock count while it
            // runs. The expected (1, 0) means one lock during the call and none after it.
            new ApplicationDelegateHelper(state => (seen, locks) = (state, standIn.LockCount), document).Invoke();
            Assert.Same(document, seen.DocumentCookie.Document);
            Assert.Equal((1, 0), (locks, standIn.LockCount));

            // An exception from the delegate passes out of Invoke, and the lock is released all
            // the same.
            Assert.Throws<InvalidOperationException>(() => new ApplicationDelegateHelper(state => throw new InvalidOperationException(), document).Invoke());
            Assert.Equal(0, standIn.LockCount);

            // With a null document the state carries no document cookie.
            new ApplicationDelegateHelper(state => seen = state, null).Invoke();
            Assert.Null(seen.DocumentCookie);
        }

        private static unsafe Document StandIn(ICadDocument document)
        {
            return Module1.Get<Document>(((CadDocument)document).NativeInstance());
        }
    }
}
