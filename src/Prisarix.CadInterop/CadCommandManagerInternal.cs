/*
 * Registers managed modal and session CAD commands with a native command manager. Each add first
 * maps a description of the command into the shared executor, then creates (once per command
 * instance) a cdecl delegate whose helper forwards native calls back to that executor, and hands
 * it with the converted command type to AddCadCommandInternal. The delegate dictionary is state
 * shared by both overloads. The constructor assigns its fields before validating them and disposes
 * itself if validation throws.
 */
using Prisarix.CadInterop.Commands;
using Prisarix.Scaffolding;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop
{
    internal sealed partial class CadCommandManagerInternal : Disposable, ICadCommandManager
    {
        /// <summary>
        /// Marshaled to native code as a function pointer with the cdecl calling convention, so its
        /// signature must stay parameterless and void.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void CommandDelegate();

        /// <summary>
        /// Keyed by command instance; holding each delegate here keeps it reachable by the garbage
        /// collector for as long as this manager is, and re-adding the same instance reuses its
        /// delegate.
        /// </summary>
        private Dictionary<ICadCommand, CommandDelegate> m_commandDelegates;
        private CadCommandExecutor m_cadCommandExecutor;
        private unsafe Native.ICadCommandManager* m_cadCommandManager;
        private CliDocManager m_docManager;

        internal unsafe CadCommandManagerInternal(Native.ICadCommandManager* cadCommandManager, CliDocManager docManager, CadCommandExecutor executor)
        {
            m_commandDelegates = new Dictionary<ICadCommand, CommandDelegate>();
            m_cadCommandExecutor = executor;
            m_cadCommandManager = cadCommandManager;
            m_docManager = docManager;

            bool isSuccess = false;
            try
            {
                // A failing guard throws, which leaves isSuccess false so the finally block
                // disposes the partly built object.
                Guard.ThrowIf.Argument.IsNullPointer(cadCommandManager, nameof(cadCommandManager));
                Guard.ThrowIf.Argument.IsNull(docManager, nameof(docManager));
                Guard.ThrowIf.Argument.IsNull(executor, "commandExecutor");

                isSuccess = true;
            }
            finally
            {
                if (false == isSuccess)
                {
                    Dispose(true);
                }
            }
        }

        public void AddCadCommand(ModalCadCommand command)
        {
            ThrowIfDisposed();

            Guard.ThrowIf.Argument.IsNull(command, nameof(command));

            CadCommandDescription description = new CadCommandDescription(command);
            // Runs even when the command was added before, so the executor mapping is refreshed on
            // every call.
            m_cadCommandExecutor.MapCadCommand(description, command);

            CommandDelegate? nativeDelegate = null;
            if (false == m_commandDelegates.TryGetValue(command, out nativeDelegate))
            {
                ModalCadCommandManagerHelper forwarder = new ModalCadCommandManagerHelper(description, m_docManager, m_cadCommandExecutor);
                // The method group binds to this forwarder instance, which carries the
                // description, document manager and executor into each native invocation.
                nativeDelegate = forwarder.Invoke;

                m_commandDelegates.Add(command, nativeDelegate);
            }
          
            Native.CadCommandType converted = TypesConverter.ToCommandType(command.Type);
            AddCadCommandInternal(command, converted, nativeDelegate);
        }

        public void AddCadCommand(SessionCadCommand command)
        {
            ThrowIfDisposed();

            Guard.ThrowIf.Argument.IsNull(command, nameof(command));

            CadCommandDescription description = new CadCommandDescription(command);
            m_cadCommandExecutor.MapCadCommand(description, command);

            CommandDelegate? nativeDelegate = null;
            if (false == m_commandDelegates.TryGetValue(command, out nativeDelegate))
            {
                // Unlike the modal helper, the session helper is built without the document
                // manager.
                SessionCadCommandManagerHelper forwarder = new SessionCadCommandManagerHelper(description, m_cadCommandExecutor);
                nativeDelegate = forwarder.Invoke;

                m_commandDelegates.Add(command, nativeDelegate);
            }

            Native.CadCommandType converted = TypesConverter.ToCommandType(command.Type);
            AddCadCommandInternal(command, converted, nativeDelegate);
        }
    }
}
