namespace Evtero.Storage {
    /// <summary>
    /// Запись хранилища
    /// </summary>
    public struct StorageEntry {
        /// <summary>
        /// Тип записи
        /// </summary>
        public enum EntryType {
            /// <summary>
            /// Файл
            /// </summary>
            File = 0,
            /// <summary>
            /// Директория
            /// </summary>
            Directory = 1
        }

        /// <summary>
        /// Полный путь к файлу
        /// </summary>
        public readonly string Path;
        /// <summary>
        /// Тип записи (файл или папка)
        /// </summary>
        public readonly EntryType Type;

        /// <summary>
        /// Создает новый экземпляр структуры StorageEntry
        /// </summary>
        /// <param name="entryType">Тип записи</param>
        /// <param name="path">Путь к файлу</param>
        public StorageEntry(EntryType entryType, string path) {
            Path = path;
            Type = entryType;
        }
        /// <summary>
        /// Возвращает строковое представление записи
        /// </summary>
        public override string ToString() {
            return string.Format("{0} [{1}]", Type, Path);
        }
    }
}
