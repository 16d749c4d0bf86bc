/*
 * Attribute that marks an assembly, possibly many times, with a namespace string its constructor
 * discards.
 */
using System;

namespace vc.cppcli.attributes.dw
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string @namespace) { }
    }
}
