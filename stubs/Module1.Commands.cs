// Stand-in CAD, native API: the command manager.
using Prisarix.CadInterop;
using StandInCad;

internal static unsafe partial class Module1
{
    internal static ErrorStatus ICadCommandManager_AddCommand(Native.ICadCommandManager* self, string name, Native.CadCommandType type, nint command)
    {
        Get<Cad>(self).Commands[name] = (type, command);
        return ErrorStatus.Ok;
    }

    internal static void ICadCommandManager_RemoveCommand(Native.ICadCommandManager* self, string name)
    {
        Get<Cad>(self).Commands.Remove(name);
    }
}
