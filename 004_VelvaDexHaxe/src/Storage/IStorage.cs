/*
 * Abstracts a file system. IStorage hands out directory and file handles by path. Directories
 * navigate to subdirectories, named files and pattern-matched children. Files expose size,
 * timestamps and existence, can be deleted, and open a stream in one of the XFileMode access
 * modes.
 */
using System;
using System.IO;

namespace VelvaDex.Haxe.Storage
{
	public enum XFileMode
	{
		Read,
		Write,
		ReadWrite,
	}

	public interface IStorage
	{
		IDirectory CreateDirectory(string path);

		IDirectory OpenDirectory(string path);

		IFile OpenFile(string path);
	}

	public interface IDirectory
	{
		string Path { get; }

		bool Exists { get; }

		void Create();

		IDirectory Subdirectory(string name);

		IFile File(string name);

		IFile[] GetFiles(string pattern);

		IDirectory[] GetDirectories(string pattern);

	}

	public interface IFile
	{
		bool Exists { get; }

		Int64 Size { get; }

		Stream Open(XFileMode mode);

		void Delete();

		string Path { get; }

		DateTime LastWriteTime { get; }

		DateTime CreationTime { get; }

		void DeleteSafe();
	}
}
