/// <summary>
/// Holds a command description and an executor and, on Invoke, passes the command to the executor's
/// session path. Unlike the modal helper, it looks up no document and builds no document cookie.
/// </summary>
internal sealed class SessionCadCommandManagerHelper
{
    #region Fields
    private Prisarix.CadInterop.Commands.CadCommandDescription m_command;
    private Prisarix.CadInterop.Commands.CadCommandExecutor m_executor;
    #endregion

    #region Constructors
    public SessionCadCommandManagerHelper(Prisarix.CadInterop.Commands.CadCommandDescription command, Prisarix.CadInterop.Commands.CadCommandExecutor executor)
    {
        m_command = command;
        m_executor = executor;
    }
    #endregion

    #region Methods
    public void Invoke()
    {
        m_executor.ExecuteSessionCadCommand(m_command);
    }
    #endregion
}
