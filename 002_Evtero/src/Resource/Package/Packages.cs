using System;
using System.Collections.Generic;
using System.IO;
using Evtero.Utils;
using Evtero.Zip;

namespace Evtero.Resource.Package
{
	/// <summary>
	/// A package made when first read from, by the function given.
	/// </summary>
	public class LazyPackage : Package
	{
		readonly Func<Package> _factory;
		Package _package;

		public LazyPackage(Func<Package> factory)
		{
			_factory = factory;
		}

		Package Value
		{
			get
			{
				if (_package == null) _package = _factory();
				return _package;
			}
		}

		public override object ReadResource(Type type, string name)
		{
			return Value.ReadResource(type, name);
		}

		public override string[] GetEntries(Type type)
		{
			return Value.GetEntries(type);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _package != null) _package.Dispose();
		}
	}

	/// <summary>
	/// A package file: named entries in a zip archive, read as streams or bytes. Resources of
	/// other types are not stored as such in it, and read as null.
	/// </summary>
	public class BinaryPackage : Package
	{
		readonly ZipArchive _archive;

		public BinaryPackage(Stream stream)
		{
			_archive = new ZipArchive(stream, true, false);
		}

		public override object ReadResource(Type type, string name)
		{
			if (name == null || !_archive.ContainsEntry(name)) return null;
			var stream = _archive.OpenStream(name);
			if (type == typeof(Stream))
			{
				if (stream.CanSeek) return stream;
				var copy = new MemoryStream();
				stream.CopyTo(copy);
				stream.Dispose();
				copy.Position = 0;
				return copy;
			}
			if (type == typeof(byte[]))
			{
				using (stream)
				using (var copy = new MemoryStream())
				{
					stream.CopyTo(copy);
					return copy.ToArray();
				}
			}
			stream.Dispose();
			return null;
		}

		/// <summary>
		/// Names of the entries; every entry reads as a stream.
		/// </summary>
		public override string[] GetEntries(Type type)
		{
			if (type != typeof(Stream) && type != typeof(byte[])) return new string[0];
			var names = new List<string>();
			foreach (var entry in _archive)
				if (!entry.IsDirectory) names.Add(entry.Name);
			return names.ToArray();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) _archive.Dispose();
		}
	}
}
