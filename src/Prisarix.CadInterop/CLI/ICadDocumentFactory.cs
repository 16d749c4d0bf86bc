/*
 * Creates a managed CadDocument from a native document pointer.
 */
namespace Prisarix.CadInterop.CLI
{
    internal interface ICadDocumentFactory
    {
        unsafe CadDocument Create(Native.ICadDocument* nativeDocument);
    }
}
