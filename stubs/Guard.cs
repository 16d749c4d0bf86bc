// Stand-in for the maker's Guard library (argument, variable and field checks),
// written from its callers in this repository: only the checks they call.
using System;
using System.Runtime.CompilerServices;

namespace Guard
{
    internal static class ThrowIf
    {
        internal static class Argument
        {
            internal static void IsNull<T>(T argument, [CallerArgumentExpression(nameof(argument))] string name = null)
            {
                if (argument == null)
                {
                    throw new ArgumentNullException(name);
                }
            }

            internal static unsafe void IsNullPointer(void* argument, [CallerArgumentExpression(nameof(argument))] string name = null)
            {
                if (argument == null)
                {
                    throw new ArgumentNullException(name);
                }
            }
        }

        internal static class Variable
        {
            internal static void IsNull<T>(T variable, [CallerArgumentExpression(nameof(variable))] string name = null)
            {
                if (variable == null)
                {
                    throw new InvalidOperationException("Variable '" + name + "' is null");
                }
            }
        }

        internal static class Field
        {
            internal static void IsNull<T>(T field, [CallerArgumentExpression(nameof(field))] string name = null)
            {
                if (field == null)
                {
                    throw new InvalidOperationException("Field '" + name + "' is not set");
                }
            }

            internal static unsafe void IsNullPointer(void* field, [CallerArgumentExpression(nameof(field))] string name = null)
            {
                if (field == null)
                {
                    throw new InvalidOperationException("Field '" + name + "' is a null pointer");
                }
            }
        }
    }
}
