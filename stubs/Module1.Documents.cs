// Stand-in CAD, native API: the doc manager, its document iterator and documents.
using System.Linq;
using Prisarix.CadInterop;
using StandInCad;

internal static unsafe partial class Module1
{
    internal static Native.IDocumentIterator* IGateDocManager_NewDocumentIterator(IGateDocManager* self)
    {
        Cad cad = Get<Cad>(self);
        var iterator = new Iterator<Document>(cad.Documents);
        cad.DocumentIterators.Add(iterator);
        return iterator.Native<Native.IDocumentIterator>();
    }

    internal static void IGateDocManager_DeleteDocumentIterator(IGateDocManager* self, Native.IDocumentIterator* iterator)
    {
        Iterator<Document> deleted = Get<Iterator<Document>>(iterator);
        Get<Cad>(self).DocumentIterators.Remove(deleted);
        deleted.ReleaseNative();
    }

    internal static Native.ICadDocument* IGateDocManager_CurrentDocument(IGateDocManager* self)
    {
        Document current = Get<Cad>(self).CurrentDocument;
        return current == null ? null : current.Native<Native.ICadDocument>();
    }

    internal static bool IDocumentIterator_Done(Native.IDocumentIterator* self)
    {
        return Get<Iterator<Document>>(self).Done;
    }

    internal static void IDocumentIterator_Step(Native.IDocumentIterator* self)
    {
        Get<Iterator<Document>>(self).Step();
    }

    internal static Native.ICadDocument* IDocumentIterator_Document(Native.IDocumentIterator* self)
    {
        return Get<Iterator<Document>>(self).Item.Native<Native.ICadDocument>();
    }

    internal static ErrorStatus ICadDocument_MakeCurrent(Native.ICadDocument* self, bool activate)
    {
        Document document = Get<Document>(self);
        if (!Cad.Current.Documents.Contains(document))
        {
            return ErrorStatus.NoDocument;
        }
        Cad.Current.CurrentDocument = document;
        if (activate)
        {
            Cad.Current.ActiveDocument = document;
        }
        return ErrorStatus.Ok;
    }

    internal static ErrorStatus ICadDocument_Lock(Native.ICadDocument* self, bool lockDocument)
    {
        Document document = Get<Document>(self);
        if (!lockDocument && document.LockCount == 0)
        {
            return ErrorStatus.NotApplicable;
        }
        document.LockCount += lockDocument ? 1 : -1;
        return ErrorStatus.Ok;
    }
}
