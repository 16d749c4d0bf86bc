/*
 * Wraps a native dictionary as a managed database object and hands out typed entries by key. Each
 * entry is built from this dictionary and its key by a factory that is made on first use and
 * disposed on last close.
 */
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbDictionaryEntries;

namespace Prisarix.CadInterop.CLI;

internal sealed unsafe partial class CliDbDictionary : CliDbObject, IDbDictionaryInternal
{
	internal unsafe CliDbDictionary(IGateDbDictionary* dictionary, IDbDictionaryEntryFactoryProvider dbDictionaryEntryFactoryProvider, ICadDatabaseCachingFactory databaseFactory)
		: base((IGateCadDbObject*)dictionary, databaseFactory)
	{
		m_dictionary = dictionary;
		m_dbDictionaryEntryFactoryProvider = dbDictionaryEntryFactoryProvider;
	}

	private DbDictionaryEntryFactory? m_dbDictionaryEntryFactory;
	private IGateDbDictionary* m_dictionary;
	private IDbDictionaryEntryFactoryProvider m_dbDictionaryEntryFactoryProvider;

	public CadDbEntryBase<T> NewEntry<T>(string key)
		where T : class, ICadDbObject
	{
		Guard.ThrowIf.Argument.IsNull(key, nameof(key));
		// The provider is asked only when no factory is held, so later calls reuse one factory
		// until OnLastClose clears it.
		m_dbDictionaryEntryFactory ??= m_dbDictionaryEntryFactoryProvider.Provide();
		var data = new DbDictionaryEntryData(this, key);
		return m_dbDictionaryEntryFactory.Create<T>(data);
	}

	protected sealed override void OnLastClose()
	{
		m_dbDictionaryEntryFactory?.Dispose();
		// Clearing the field lets a later NewEntry get a fresh factory from the provider instead
		// of the disposed one.
		m_dbDictionaryEntryFactory = null;
		base.OnLastClose();
	}
}
