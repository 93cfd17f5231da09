/*
 * Maps the storage interfaces onto System.IO. The storage joins paths onto its root, while
 * directories and files hold only a path and reach the disk on each property read or call. Nothing
 * is opened or checked when these objects are made, so a missing file shows up only when a member
 * that reads it throws.
 */
using System;
using System.IO;
using System.Linq;

namespace VelvaDex.Haxe.Storage
{
	/// <summary>
	/// IStorage over the device's file system; relative paths are taken from the root folder.
	/// </summary>
	public class FileSystemStorage : IStorage
	{
		private readonly string _root;

		public FileSystemStorage(string root)
		{
			_root = root;
		}

		public IDirectory CreateDirectory(string path)
		{
			// Directory.CreateDirectory does nothing more when the folder already exists.
			var directory = OpenDirectory(path);
			directory.Create();
			return directory;
		}

		public IDirectory OpenDirectory(string path)
		{
			// Path.Combine returns path alone when it is rooted, so an absolute path does not go
			// under _root.
			return new FileSystemDirectory(System.IO.Path.Combine(_root, path));
		}

		public IFile OpenFile(string path)
		{
			return new FileSystemFile(System.IO.Path.Combine(_root, path));
		}
	}

	public class FileSystemDirectory : IDirectory
	{
		public FileSystemDirectory(string path)
		{
			Path = path;
		}

		public string Path { get; private set; }

		public bool Exists => Directory.Exists(Path);

		public void Create()
		{
			Directory.CreateDirectory(Path);
		}

		public IDirectory Subdirectory(string name)
		{
			return new FileSystemDirectory(System.IO.Path.Combine(Path, name));
		}

		public IFile File(string name)
		{
			return new FileSystemFile(System.IO.Path.Combine(Path, name));
		}

		public IFile[] GetFiles(string pattern)
		{
			// Searches only the top folder; the pattern uses file-system wildcards such as *.txt.
			return Directory.GetFiles(Path, pattern).Select(f => (IFile)new FileSystemFile(f)).ToArray();
		}

		public IDirectory[] GetDirectories(string pattern)
		{
			return Directory.GetDirectories(Path, pattern).Select(d => (IDirectory)new FileSystemDirectory(d)).ToArray();
		}
	}

	public class FileSystemFile : IFile
	{
		public FileSystemFile(string path)
		{
			Path = path;
		}

		public string Path { get; private set; }

		public bool Exists => System.IO.File.Exists(Path);

		public Int64 Size => new FileInfo(Path).Length;

		/// <summary>
		/// Local time, as File.GetLastWriteTime returns.
		/// </summary>
		public DateTime LastWriteTime => System.IO.File.GetLastWriteTime(Path);

		public DateTime CreationTime => System.IO.File.GetCreationTime(Path);

		public Stream Open(XFileMode mode)
		{
			switch (mode)
			{
				case XFileMode.Read:
					// Throws when the file is missing; other readers may open it at the same time.
					return new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.Read);
				case XFileMode.Write:
					// Creates the file, or truncates an existing one.
					return new FileStream(Path, FileMode.Create, FileAccess.Write);
				default:
					// Every other mode opens read-write, creating the file when it is missing and
					// keeping existing content.
					return new FileStream(Path, FileMode.OpenOrCreate, FileAccess.ReadWrite);
			}
		}

		public void Delete()
		{
			System.IO.File.Delete(Path);
		}

		/// <summary>
		/// Swallows only I/O and permission errors; File.Delete on a missing file does nothing
		/// anyway.
		/// </summary>
		public void DeleteSafe()
		{
			try
			{
				Delete();
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}
	}
}
