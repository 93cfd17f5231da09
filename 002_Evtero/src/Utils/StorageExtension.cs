/*
 * Opens a named stream from an IStorage and wraps it as a zip archive or a binary package. Both
 * methods return null when the storage is null or OpenStream returns null.
 */
using System.IO;
using Evtero.Resource.Package;
using Evtero.Storage;
using Evtero.Zip;

namespace Evtero.Utils
{
    public static class StorageExtension
    {
        public static ZipArchive CreateZipArchive(this IStorage storage, string zipName, bool caseSensitive = false)
        {
            ZipArchive archive = null;
            if (storage != null)
            {
                Stream stream = storage.OpenStream(zipName);
                if (stream != null)
                {
                    archive = new ZipArchive(stream, caseSensitive, false);
                }
            }
            return archive;
        }

		public static Package CreateBinaryPackage(this IStorage storage, string packageName, bool lazyPackage)
		{
			Package package = null;
			if (storage != null)
			{
				Stream stream = storage.OpenStream(packageName);
				if (stream != null)
				{
					// BinaryPackage construction is deferred to the factory handed to LazyPackage,
					// but the stream is already open at this point.
					if (lazyPackage)
					{
						package = new LazyPackage
							(
								() => new BinaryPackage(stream)
							);
					}
					else
					{
						package = new BinaryPackage(stream);
					}
				}
			}
			return package;
		}
    }
}
