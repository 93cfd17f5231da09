/*
 * Contracts for typed key-value settings storage, where Get falls back to a supplied default and
 * TryGet reports presence, and for reading and writing typed objects to streams.
 */
using System.Collections.Generic;
using System.IO;

namespace VelvaDex.Haxe.Settings
{
	public interface IKeyValueStorage
	{
		T Get<T>(string key, T defaultValue);

		bool TryGet<T>(string key, out T value);

		void Put<T>(string key, T value);

		void Clear();

		bool IsSet<T>(string key);

		void Remove(string key);

		IList<string> GetAllKeys();
	}

	public interface IObjectSerializer
	{
		T Read<T>(Stream stream);

		void Write<T>(Stream stream, T value);
	}
}
