/*
 * Presents one folder of a shared zip archive as a file storage. Each instance adds a reference to
 * the archive and releases it on dispose, so sub-storages made from it share the same archive.
 * Names are resolved by prefixing RootDirectory. Listing rebuilds a single directory level from
 * the archive's flat entry names. Streams that cannot seek are copied into memory before they are
 * returned.
 */
using System;
using System.IO;
using System.Linq;
using Evtero.Utils;
using Evtero.Zip;
using String = System.String;
using StringSplitOptions = System.StringSplitOptions;
namespace Evtero.Storage {
    /// <summary>
    /// Хранилище на zip-архиве
    /// </summary>
    public class ZipStorage : Disposable, IFileStorage {
        /// <summary>
        /// Zip-архив
        /// </summary>
        private ZipArchive _zipArchive;
        /// <summary>
        /// Создает новый экземпляр класса ZipStorage
        /// </summary>
        /// <param name="zipArchive">Zip-архив</param>
        /// <param name="rootDir">Корневая директория внутри архива</param>
        public ZipStorage(ZipArchive zipArchive, string rootDir) {
            // The root is made to end with "/" unless it is null or empty, so the StartsWith
            // prefix test in GetEntries matches only entries inside that folder; for example
            // "data" becomes "data/".
            RootDirectory = String.IsNullOrEmpty(rootDir) || rootDir.EndsWith("/")
                               ? rootDir
                               : rootDir + "/";
            _zipArchive = zipArchive;
            // This reference is given back in Dispose, so the archive stays referenced while this
            // storage is undisposed.
            _zipArchive.AddReference();
        }
        /// <summary>
        /// Возвращает zip-архив
        /// </summary>
        public ZipArchive ZipArchive {
            get { return _zipArchive; }
        }
        /// <summary>
        /// Возвращает строковое представление хранилища
        /// </summary>
        public override string ToString() {
            return String.Format("ZipStorage(ZipPath: {0})", Path.Combine(RootDirectory, _zipArchive.ToString()));
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                _zipArchive.Release();
                // After dispose the field is null; OpenStream checks for this and returns null.
                _zipArchive = null;
            }
        }
        /// <summary>
        /// Возвращает или задает корневую директорию
        /// </summary>
        public String RootDirectory { get; set; }
        /// <summary>
        /// Создать подхранилище файлов
        /// </summary>
        /// <param name="directory">Директория под-хранилища файлов</param>
        /// <returns>Subхранилище файлов</returns>
        public IFileStorage CreateSubStorage(String directory) {
            return new ZipStorage(_zipArchive, Path.Combine(RootDirectory, directory));
        }
        /// <summary>
        /// Возвращает записи хранилища
        /// </summary>
        /// <returns>Записи хранилища</returns>
        public StorageEntry[] GetEntries() {
            SetArray<StorageEntry> entries = new SetArray<StorageEntry>();
            char[] pathSeparators = {Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar};

            string root = RootDirectory ?? String.Empty;
            // count is the number of path segments in the root, so an entry directly inside the
            // root has count + 1 segments. For example, "data/ui/" gives 2.
            int count = root.Split(pathSeparators, StringSplitOptions.RemoveEmptyEntries).Length;
            foreach (var entry in _zipArchive) {

                if (entry.Name.StartsWith(root)) {
                    string[] names = entry.Name.Split(pathSeparators, StringSplitOptions.RemoveEmptyEntries);
                    // Trace with root "data/" (count 1): file "data/a.png" has 2 segments and is
                    // listed as a file. File "data/ui/b.png" has 3 segments and falls to the next
                    // branch, which reports directory "data/ui/". A directory entry "data/ui/" has
                    // 2 segments and is listed by the last branch.
                    if (!entry.IsDirectory && names.Length == (count + 1)) {
                        entries.Add(new StorageEntry(StorageEntry.EntryType.File, entry.Name));
                    } else if (!entry.IsDirectory && names.Length > count) {
                        // Only the first count + 1 segments are kept, giving the immediate child
                        // folder. Backslashes that Path.Combine may produce are turned into '/',
                        // the separator used in archive entry names.
                        string name =
                            Path.Combine(names.Take(count + 1).ToArray()).Replace('\\', '/') + "/";
                        entries.Add(new StorageEntry(StorageEntry.EntryType.Directory, name));
                    } else if (entry.IsDirectory && names.Length == (count + 1)) {
                        entries.Add(new StorageEntry(StorageEntry.EntryType.Directory, entry.Name));
                    }
                }
            }


            return entries.Array;
        }
        public string GetDirectoryName(string path) {
            return Path.GetDirectoryName(path);
        }
        public string GetFileName(string path) {
            return Path.GetFileName(path);
        }
        public string CombinePath(String path1, String path2) {
            // Archive entry names use '/', so any backslashes produced by Path.Combine are
            // converted.
            return Path.Combine(path1, path2).Replace('\\', '/');
        }
        /// <summary>
        /// Проверка существования потока данных
        /// </summary>
        public bool StreamExists(String name) {
            return _zipArchive.ContainsEntry((RootDirectory != null) ? Path.Combine(RootDirectory, name) : name);
        }
        /// <summary>
        /// Открытие потока данных
        /// </summary>
        public Stream OpenStream(String name) {
            Stream input = null;
            if (_zipArchive != null && name != null) {
                input = _zipArchive.OpenStream((RootDirectory != null)
                                                  ? Path.Combine(RootDirectory, name)
                                                  : name);
                // A non-seekable entry stream is copied whole into a MemoryStream and rewound to
                // the start. The original stream is disposed, and the caller owns the returned
                // stream.
                if (input != null && !input.CanSeek) {
                    // Возможно поток не поддерживает случайный доступ, распакуем его
                    Stream memoryStream = new MemoryStream();
                    input.CopyTo(memoryStream);
                    memoryStream.Seek(0, SeekOrigin.Begin);
                    input.Dispose();

                    input = memoryStream;
                }
            }
            return input;
        }
    }
}
