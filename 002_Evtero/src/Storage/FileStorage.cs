using System;
using System.IO;
namespace Evtero.Storage {
    /// <summary>
    /// Хранилище файлов
    /// </summary>
    public class FileStorage : Disposable, IFileStorage {
        /// <summary>
        /// Создает новый экземпляр класса FileStorage
        /// </summary>
        /// <param name="rootDir">Корневой каталог хранилища</param>
        public FileStorage(String rootDir) {
            // A null root means names are used as given, with no combination.
            RootDirectory = rootDir;
        }
        /// <summary>
        /// Возвращает строковое представление хранилища файлов
        /// </summary>
        public override string ToString() {
            return String.Format("FileStorage(RootDirectory: {0})", RootDirectory);
        }
        /// <summary>
        /// Nothing is held open, so there is nothing to release.
        /// </summary>
        protected override void Dispose(bool disposing) { }
        public string GetDirectoryName(string path) {
            return Path.GetDirectoryName(path);
        }
        public string GetFileName(string path) {
            return Path.GetFileName(path);
        }
        public string CombinePath(String path1, String path2) {
            return Path.Combine(path1, path2);
        }
        /// <summary>
        /// Проверка существования потока данных
        /// </summary>
        public bool StreamExists(String name) {
            // Relative segments are resolved, so a name containing ".." can point outside the
            // root.
            var fullName = RootDirectory != null ? Path.GetFullPath(Path.Combine(RootDirectory, name)) : name;
            return File.Exists(fullName);
        }
        /// <summary>
        /// Открытие потока данных
        /// </summary>
        public Stream OpenStream(String name) {
            Stream input = null;
            // Returns null for a null name or a missing file instead of throwing.
            if (name != null) {
                var fullName = RootDirectory != null ? Path.GetFullPath(Path.Combine(RootDirectory, name)) : name;
                if (File.Exists(fullName)) {
                    input = File.OpenRead(fullName);
                }
            }
            return input;
        }
        /// <summary>
        /// Возвращает или задает корневую директорию
        /// </summary>
        public String RootDirectory { get; set; }
        /// <summary>
        /// Создать подхранилище файлов
        /// </summary>
        /// <param name="directory">Директория под-хранилища файлов</param>
        /// <returns>Подхранилище файлов</returns>
        public IFileStorage CreateSubStorage(String directory) {
            // Throws on a null root, unlike OpenStream and StreamExists.
            return new FileStorage(Path.Combine(RootDirectory, directory));
        }
        /// <summary>
        /// Возвращает записи хранилища
        /// </summary>
        /// <returns>Записи хранилища</returns>
        public StorageEntry[] GetEntries() {
            DirectoryInfo di = new DirectoryInfo(RootDirectory ?? Directory.GetCurrentDirectory());
            var fileSystemInfos = di.GetFileSystemInfos();

            // Copy and convert all file system info objects to storage entries
            StorageEntry[] entries = new StorageEntry[fileSystemInfos.Length];
            for (int i = 0; i < fileSystemInfos.Length; i++) {
                StorageEntry.EntryType entryType = fileSystemInfos[i] is DirectoryInfo
                                                      ? StorageEntry.EntryType.Directory
                                                      : StorageEntry.EntryType.File;
                // Entries carry absolute paths, not paths relative to the root.
                entries[i] = new StorageEntry(entryType, fileSystemInfos[i].FullName);
            }

            return entries;
        }
    }
}
