/*
 * Stores each key as a separate file in a directory, holding the serialized value, with a
 * concurrent in-memory cache in front. Reads check the cache first, then deserialize the file and
 * cache the result. Writes update the cache before writing the file. Errors are swallowed: a
 * failed read reports the key as absent, and a failed write deletes the file.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using VelvaDex.Haxe.Storage;

namespace VelvaDex.Haxe.Settings
{
	/// <summary>
	/// Кеширует результат в памяти, чтобы избежать дисковых обращений.
	/// </summary>
	public class FilePerKeyValueStorage : IKeyValueStorage
	{
		readonly ConcurrentDictionary<string, object> _memoryCache;
		readonly IDirectory _storage;
		readonly IObjectSerializer _serializer;

		public FilePerKeyValueStorage(IDirectory storage, IObjectSerializer serializer)
		{
			_memoryCache = new ConcurrentDictionary<string, object>();
			_storage = storage;
			_serializer = serializer;
			// Creates the backing directory before any read or write.
			_storage.Create();
		}

		public IList<string> GetAllKeys()
		{
			try
			{
				// Keys are the bare file names with the directory part stripped; any error yields
				// an empty list.
				var rrr = _storage.GetFiles("*").Select(f => System.IO.Path.GetFileName(f.Path)).ToList();
				return rrr;
			}
			catch
			{
				return new string[0];
			}
		}

		public T Get<T>(string key, T defaultValue)
		{
			T result;
			return TryGet(key, out result) ? result : defaultValue;
		}

		public bool TryGet<T>(string key, out T value)
		{
			object cachedValue;
			if (_memoryCache.TryGetValue(key, out cachedValue))
			{
				// This cast sits outside the try, so a cached value of another type throws here.
				value = (T) cachedValue;
				return true;
			}

			try
			{
				// The key is used directly as the file name.
				var fullPath = key;
				if (_storage.File(fullPath).Exists)
				{
					var file = _storage.File(fullPath);
					var stream = file.Open(XFileMode.Read);

					value = _serializer.Read<T>(stream);
					// Only successful reads are cached, so each miss goes back to disk.
					_memoryCache[key] = value;
					return true;
				}
			}
			catch
			{
			}
			value = default(T);
			return false;
		}

		public bool IsSet<T>(string key)
		{
			T tmp;
			return TryGet(key, out tmp);
		}

		public void Put<T>(string key, T value)
		{
			// The cache is set first, so it keeps the new value even when the file write fails.
			_memoryCache[key] = value;
			var fileName = key;
			var file = _storage.File(fileName);
			try
			{
				var stream = file.Open(XFileMode.Write);
				_serializer.Write(stream, value);
			}
			catch
			{
				file.DeleteSafe();
			}
		}

		public void Clear()
		{
			_memoryCache.Clear();
			foreach (var file in _storage.GetFiles("*"))
				file.DeleteSafe();
		}

		public void Remove(string key)
		{
			// The key acts as a file pattern, and removal happens only when exactly one file
			// matches.
			var existing = _storage.GetFiles(key);
			if (existing.Length <= 0)
				return;
			if (existing.Length > 1)
			{
				return;
			}

			object tmp;
			_memoryCache.TryRemove(key, out tmp);
			existing[0].DeleteSafe();
		}
	}
}
