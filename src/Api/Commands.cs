/*
 * Describes CAD commands and runs them by name. A ModalCadCommand's action receives a document
 * cookie and a SessionCadCommand's action takes no arguments. CadCommandExecutor maps a name-based
 * CadCommandDescription to a command and later runs it through the matching Execute method.
 */
using System;
using System.Collections.Generic;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.Commands
{
    [Flags]
    public enum CadCommandType
    {
        /// <summary>
        /// Modal is 0, so it means no flags are set: Transparent | UsePickSet is 3 and is not
        /// modal, and HasFlag(Modal) is true for every value.
        /// </summary>
        Modal = 0,
        Transparent = 1,
        UsePickSet = 2,
        Redraw = 4
    }

    public interface ICadCommand
    {
        string Name { get; }

        CadCommandType Type { get; }
    }

    public sealed class ModalCadCommand : ICadCommand
    {
        public ModalCadCommand(string name, CadCommandType type, Action<CadDocumentCookie> execute)
        {
            Guard.ThrowIf.Argument.IsNull(name, nameof(name));
            Guard.ThrowIf.Argument.IsNull(execute, nameof(execute));
            Name = name;
            Type = type;
            Execute = execute;
        }

        public string Name { get; }

        public CadCommandType Type { get; }

        internal Action<CadDocumentCookie> Execute { get; }
    }

    public sealed class SessionCadCommand : ICadCommand
    {
        public SessionCadCommand(string name, CadCommandType type, Action execute)
        {
            Guard.ThrowIf.Argument.IsNull(name, nameof(name));
            Guard.ThrowIf.Argument.IsNull(execute, nameof(execute));
            Name = name;
            Type = type;
            Execute = execute;
        }

        public string Name { get; }

        public CadCommandType Type { get; }

        internal Action Execute { get; }
    }

    public interface ICadCommandManager
    {
        void AddCadCommand(ModalCadCommand command);

        void AddCadCommand(SessionCadCommand command);
    }

    /// <summary>
    /// Record equality compares the single Name property, so descriptions made from commands with
    /// the same name are equal keys.
    /// </summary>
    internal sealed record CadCommandDescription
    {
        internal CadCommandDescription(ICadCommand command)
        {
            Name = command.Name;
        }

        internal string Name { get; }
    }

    internal sealed class CadCommandExecutor : Disposable
    {
        private readonly Dictionary<CadCommandDescription, ICadCommand> m_commands = new Dictionary<CadCommandDescription, ICadCommand>();

        internal void MapCadCommand(CadCommandDescription description, ICadCommand command)
        {
            ThrowIfDisposed();
            // The indexer overwrites, so mapping a second command under an equal name replaces the
            // first instead of throwing.
            m_commands[description] = command;
        }

        internal void ExecuteModalCadCommand(CadCommandDescription description, CadDocumentCookie cookie)
        {
            // The executor takes ownership of the cookie: the using block disposes it on every
            // path, including when the disposal check or the command throws.
            using (cookie)
            {
                // Next, a description with no mapping throws KeyNotFoundException, and one mapped
                // to a session command throws InvalidCastException.
                ThrowIfDisposed();
                ((ModalCadCommand)m_commands[description]).Execute(cookie);
            }
        }

        internal void ExecuteSessionCadCommand(CadCommandDescription description)
        {
            // The same lookup and cast rules apply here with SessionCadCommand; no cookie is
            // involved.
            ThrowIfDisposed();
            ((SessionCadCommand)m_commands[description]).Execute();
        }
    }
}
