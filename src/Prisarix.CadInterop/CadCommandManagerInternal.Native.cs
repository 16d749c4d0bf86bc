/*
 * Registers commands with the native command manager and unregisters them on release.
 * TypesConverter maps the managed command type to the native one.
 */
using System.Runtime.InteropServices;
using Prisarix.CadInterop.Commands;

namespace Prisarix.CadInterop
{
    internal sealed partial class CadCommandManagerInternal
    {
        private unsafe void AddCadCommandInternal(ICadCommand command, Native.CadCommandType type, CommandDelegate nativeDelegate)
        {
            // GetFunctionPointerForDelegate does not keep nativeDelegate alive, so the delegate
            // must stay referenced for as long as the command is registered.
            Throw.IfFail(global::Module1.ICadCommandManager_AddCommand(m_cadCommandManager, command.Name, type, Marshal.GetFunctionPointerForDelegate(nativeDelegate)));
        }

        protected sealed override unsafe void FreeUnmanagedResources()
        {
            // Each command kept in m_commandDelegates is unregistered by its name.
            foreach (ICadCommand command in m_commandDelegates.Keys)
            {
                global::Module1.ICadCommandManager_RemoveCommand(m_cadCommandManager, command.Name);
            }
        }
    }

    internal static class TypesConverter
    {
        internal static Native.CadCommandType ToCommandType(CadCommandType type)
        {
            // The cast goes by numeric value, so both enums must give each member the same number.
            return (Native.CadCommandType)type;
        }
    }
}
