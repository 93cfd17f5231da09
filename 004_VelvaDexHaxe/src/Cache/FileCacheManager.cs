/*
 * Stores byte payloads as files in one directory, one file per key, reads them back whole, and
 * removes them singly or by key prefix. The constructor creates the directory, so every method
 * assumes it exists. Failures are swallowed and logged at debug level, and callers see them only
 * as a null, a false or a missing entry.
 */
using System;
using System.IO;
using VelvaDex.Haxe.Logs;
using VelvaDex.Haxe.Storage;

namespace VelvaDex.Haxe.Cache
{
	public class FileCacheManager
	{
		private IDirectory _storage;

		public FileCacheManager(IDirectory storage)
		{
			_storage = storage;
			_storage.Create();
		}

		/// <summary>
		/// If the write fails, the partial file is deleted so a later Get cannot return truncated
		/// bytes.
		/// </summary>
		public void Add(string key, byte[] bytes)
		{
			var file = _storage.File(key);
			try
			{
				using (var fileStream = file.Open(XFileMode.Write))
				{
					fileStream.Write(bytes, 0, bytes.Length);
				}
			}
			catch (Exception ex)
			{
				BaseLogger.Instance.Debug(ex.Message);
				file.DeleteSafe();
			}
		}

		public void Add(string key, Stream streamToAdd)
		{
			var file = _storage.File(key);
			try
			{
				using (var fileStream = file.Open(XFileMode.Write))
				{
					// Rewinds the source so that a stream already read to its end is still copied
					// in full. This needs a seekable stream; an unseekable one throws here and
					// lands in the catch.
					streamToAdd.Position = 0;
					streamToAdd.CopyTo(fileStream);
				}
			}
			catch (Exception ex)
			{
				BaseLogger.Instance.Debug(ex.Message);
				file.DeleteSafe();
			}
		}

		/// <summary>
		/// Returns null both for a missing key and for a read error, so the two cases can't be told
		/// apart.
		/// </summary>
		public byte[] Get(string key)
		{
			byte[] resultBytes = null;
			try
			{
				string keyInBase64String = key;
				
				if (_storage.File(keyInBase64String).Exists)
				{
					using (Stream fileStream = _storage.File(keyInBase64String).Open(XFileMode.Read))
					using (var memoryStream = new MemoryStream())
					{
						fileStream.CopyTo(memoryStream);
						resultBytes = memoryStream.ToArray();
					}
				}
			}
			catch (Exception ex)
			{
				BaseLogger.Instance.Debug(ex.Message);
			}

			BaseLogger.Instance.Debug("Get binary file from cache: " + key + "; success:" + (resultBytes != null));
			return resultBytes;
		}

		public bool Delete(string key)
		{
			var resultSuccess = false;
			try
			{
				string keyInBase64String = key;
				if (_storage.File(keyInBase64String).Exists)
				{
					_storage.File(keyInBase64String).Delete();
					resultSuccess = true;
				}
			}
			catch (Exception ex)
			{
				BaseLogger.Instance.Debug(ex.Message);
			}

			BaseLogger.Instance.Debug("Delete binary file from cache: " + key + "; success:" + resultSuccess);
			return resultSuccess;
		}

		public bool DeleteAll(string keyPrefix)
		{
			var numberOfFiles = 0;
			var resultSuccess = false;
			try
			{
				// Matches file names with a wildcard, e.g. prefix img_ becomes img_*. Success
				// means only that the listing and the loop completed, since each file is removed
				// with DeleteSafe.
				var files = _storage.GetFiles(keyPrefix + "*");
				numberOfFiles = files.Length;
				foreach (var item in files)
				{
					item.DeleteSafe();
				}

				resultSuccess = true;
			}
			catch (Exception ex)
			{
				BaseLogger.Instance.Debug(ex.Message);
			}

			BaseLogger.Instance.Debug("Delete all binary files with prefix: " + keyPrefix + "; success:" +
			                   resultSuccess + "; number of files: " + numberOfFiles);
			return resultSuccess;
		}
	}
}
