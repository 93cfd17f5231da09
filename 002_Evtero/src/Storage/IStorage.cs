using System;
using System.IO;

namespace Evtero.Storage
{
	/// <summary>
	/// Named streams and the path rules that name them.
	/// </summary>
	public interface IStorage
	{
		string GetDirectoryName(string path);
		string GetFileName(string path);
		string CombinePath(string path1, string path2);
		bool StreamExists(string name);
		/// <summary>
		/// Null when there is no stream of that name.
		/// </summary>
		Stream OpenStream(string name);
	}

	/// <summary>
	/// A storage rooted at a directory, that lists its entries and opens sub-storages.
	/// </summary>
	public interface IFileStorage : IStorage, IDisposable
	{
		string RootDirectory { get; set; }
		IFileStorage CreateSubStorage(string directory);
		StorageEntry[] GetEntries();
	}

	public enum SpecialFolder
	{
		Asset,
		Fonts
	}

	/// <summary>
	/// The platform's files: the application's assets and its special folders.
	/// </summary>
	public interface IFileSystem : IDisposable
	{
		string GetFolderPath(SpecialFolder folder);
		IFileStorage AssetStorage { get; }
		IFileStorage CreateAssetStorage(string path);
	}
}
