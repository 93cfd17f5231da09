/*
 * Reads assets directly out of the installed package file. The constructor looks up the package's
 * source path, splits it into a directory and a file name, and opens the archive's assets folder
 * as zip-backed storage. CreateAssetStorage opens a fresh archive rooted at a subfolder of assets.
 * Dispose releases only the storage created in the constructor.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Evtero.Storage;
using Evtero.Utils;
using Environment = System.Environment;
using Path = System.IO.Path;

namespace Evtero.Platform.Android
{
    class FileSystem : IFileSystem
    {
        private const string AssetsDirectory = "assets";
        private readonly string _appFileName;
        private readonly string _appDirName;
        private readonly IFileStorage _assetStorage;


        public FileSystem(Activity activity)
        {
            PackageManager pm = activity.BaseContext.PackageManager;
            PackageInfo pi = pm.GetPackageInfo(activity.BaseContext.PackageName, PackageInfoFlags.Configurations);

            // SourceDir is the full path of the installed package. For example,
            // /data/app/x/base.apk gives the directory /data/app/x and the file base.apk.
            _appDirName = System.IO.Path.GetDirectoryName(pi.ApplicationInfo.SourceDir);
            _appFileName = System.IO.Path.GetFileName(pi.ApplicationInfo.SourceDir);

            // The FileStorage is only used to open the zip and is disposed right away, while the
            // ZipStorage built from its archive is kept.
            using (FileStorage fst = new FileStorage(_appDirName))
                _assetStorage = new ZipStorage(fst.CreateZipArchive(_appFileName, false), AssetsDirectory);
        }

        public string GetFolderPath(SpecialFolder folder)
        {
            switch (folder)
            {
                case SpecialFolder.Asset:
                    return AssetsDirectory;
                case SpecialFolder.Fonts:
                    return "/system/fonts";
                default:
                    // Any other folder has no mapping here and yields an empty string.
                    return string.Empty;
            }
        }

        public IFileStorage AssetStorage
        {
            get { return _assetStorage; }
        }

        /// <summary>
        /// Each call opens its own archive, and this class does not track the returned storage, so
        /// the caller must dispose it.
        /// </summary>
        public IFileStorage CreateAssetStorage(string path)
        {
            using (FileStorage fst = new FileStorage(_appDirName))
                return new ZipStorage(fst.CreateZipArchive(_appFileName, false), System.IO.Path.Combine(AssetsDirectory, path));
        }

        public void Dispose()
        {
            _assetStorage.Dispose();
        }
    }
}
