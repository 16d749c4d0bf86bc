// Stand-in CAD, native API: opening objects, iterating containers and id mappings.
using System.Linq;
using Prisarix.CadInterop;
using StandInCad;

internal static unsafe partial class Module1
{
    internal static ErrorStatus IOpenCadObjectService_Open(Native.IOpenCadObjectService* self, long id, OpenMode mode, bool openErased, IGateCadDbObject** opened)
    {
        DbObject dbObject = Get<Cad>(self).FindObject(id);
        if (dbObject == null)
        {
            return ErrorStatus.KeyNotFound;
        }
        if (dbObject.Erased && !openErased)
        {
            return ErrorStatus.WasErased;
        }
        dbObject.OpenCount++;
        *opened = dbObject.Native<IGateCadDbObject>();
        return ErrorStatus.Ok;
    }

    internal static string IGateCadDbObject_Kind(IGateCadDbObject* self)
    {
        return Get<DbObject>(self).Kind;
    }

    internal static CliCadDbObject* IGateCadDbObject_Implementation(IGateCadDbObject* self)
    {
        return (CliCadDbObject*)Get<DbObject>(self).Implementation;
    }

    internal static ErrorStatus IGateCadDbObject_Close(IGateCadDbObject* self)
    {
        DbObject dbObject = Get<DbObject>(self);
        if (dbObject.OpenCount == 0)
        {
            return ErrorStatus.NotOpenForRead;
        }
        dbObject.OpenCount--;
        return ErrorStatus.Ok;
    }

    internal static ErrorStatus IGateCadDbObject_DisableUndoRecording(IGateCadDbObject* self, bool disable)
    {
        Get<DbObject>(self).UndoRecording = !disable;
        return ErrorStatus.Ok;
    }

    internal static IGateDbObjectIterator* IGateDbBlockTableRecord_NewIterator(IGateDbBlockTableRecord* self, bool skipErasedEntities)
    {
        DbObject record = Get<DbObject>(self);
        var entries = skipErasedEntities ? record.LiveEntries : record.Entries;
        var iterator = new Iterator<long>(entries.Select(e => e.Id));
        Cad.Current.ObjectIterators.Add(iterator);
        return iterator.Native<IGateDbObjectIterator>();
    }

    internal static void IGateDbBlockTableRecord_DeleteIterator(IGateDbBlockTableRecord* self, IGateDbObjectIterator* iterator)
    {
        Iterator<long> deleted = Get<Iterator<long>>(iterator);
        Cad.Current.ObjectIterators.Remove(deleted);
        deleted.ReleaseNative();
    }

    internal static bool IGateDbObjectIterator_Done(IGateDbObjectIterator* self)
    {
        return Get<Iterator<long>>(self).Done;
    }

    internal static void IGateDbObjectIterator_Step(IGateDbObjectIterator* self)
    {
        Get<Iterator<long>>(self).Step();
    }

    internal static long IGateDbObjectIterator_ObjectId(IGateDbObjectIterator* self)
    {
        return Get<Iterator<long>>(self).Item;
    }

    internal static Native.IDbIdMappingIterator* IDbIdMapping_NewIterator(Native.IDbIdMapping* self)
    {
        var iterator = new Iterator<(long, long)>(Get<IdMapping>(self).Pairs);
        Cad.Current.IdMappingIterators.Add(iterator);
        return iterator.Native<Native.IDbIdMappingIterator>();
    }

    internal static void IDbIdMapping_DeleteIterator(Native.IDbIdMapping* self, Native.IDbIdMappingIterator* iterator)
    {
        Iterator<(long, long)> deleted = Get<Iterator<(long, long)>>(iterator);
        Cad.Current.IdMappingIterators.Remove(deleted);
        deleted.ReleaseNative();
    }

    internal static bool IDbIdMappingIterator_Done(Native.IDbIdMappingIterator* self)
    {
        return Get<Iterator<(long, long)>>(self).Done;
    }

    internal static void IDbIdMappingIterator_Step(Native.IDbIdMappingIterator* self)
    {
        Get<Iterator<(long, long)>>(self).Step();
    }

    internal static long IDbIdMappingIterator_Key(Native.IDbIdMappingIterator* self)
    {
        return Get<Iterator<(long Key, long Value)>>(self).Item.Key;
    }

    internal static long IDbIdMappingIterator_Value(Native.IDbIdMappingIterator* self)
    {
        return Get<Iterator<(long Key, long Value)>>(self).Item.Value;
    }
}
