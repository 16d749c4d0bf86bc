/*
 * Maps a native document pointer to a managed CadDocument through Get.
 */
namespace Prisarix.CadInterop.CLI
{
    internal interface ICadDocumentCachingFactory
    {
        unsafe CadDocument Get(Native.ICadDocument* nativeDocument);
    }
}
