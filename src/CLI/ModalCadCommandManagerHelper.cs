/*
 * Runs one modal command against the document that is current when Invoke is called. It fails if
 * there is no current document, and otherwise wraps that document in a CadDocumentCookie and
 * passes the cookie with the command to the executor.
 */
using Guard;

using Prisarix.CadInterop.Objects.Primitives;

internal sealed class ModalCadCommandManagerHelper
{
    #region Fields
    private Prisarix.CadInterop.Commands.CadCommandDescription m_command;
    private CliDocManager m_docManager;
    private Prisarix.CadInterop.Commands.CadCommandExecutor m_executor;
    #endregion

    #region Constructors
    /// <summary>
    /// No argument checks here, so a null document manager or executor only shows up when Invoke
    /// runs.
    /// </summary>
    public ModalCadCommandManagerHelper(
        Prisarix.CadInterop.Commands.CadCommandDescription command,
        CliDocManager docManager,
        Prisarix.CadInterop.Commands.CadCommandExecutor executor)
    {
        m_command = command;
        m_docManager = docManager;
        m_executor = executor;
    }
    #endregion

    #region Methods
    public void Invoke()
    {
        // Obtain current document
        CadDocument currentDocument = m_docManager.CurrentDocument();
        ThrowIf.Variable.IsNull<CadDocument>(currentDocument, "currentDocument");

        // Set document lock
        CadDocumentCookie cookie = new CadDocumentCookie(currentDocument, true);

        // Pass execution to CadCommandExecutor
        m_executor.ExecuteModalCadCommand(m_command, cookie);
    }
    #endregion
}
