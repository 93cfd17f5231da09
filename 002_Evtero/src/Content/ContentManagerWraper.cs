/*
 * Wraps another content manager so that names are first resolved against a base directory and, if
 * nothing is found there, tried again exactly as given. Path helpers and unloading pass straight
 * through to the wrapped manager, and disposing the wrapper also disposes the wrapped manager.
 */
using System;
using System.IO;

namespace Evtero.Content
{
    public class ContentManagerWraper : IContentManager
    {
        private readonly IContentManager _contentManager;
        private readonly string _basePath;

        public ContentManagerWraper(IContentManager manager, string basePath)
        {
            _contentManager = manager;
            _basePath = basePath;
        }

        public void Dispose()
        {
            _contentManager.Dispose();
        }

        /// <summary>
        /// Tag is stored on the wrapper itself and is not forwarded to the wrapped manager.
        /// </summary>
        public object Tag { get; set; }

        public string GetDirectoryName(string path)
        {
            return _contentManager.GetDirectoryName(path);
        }

        public string GetFileName(string path)
        {
            return _contentManager.GetFileName(path);
        }

        public string CombinePath(string path1, string path2)
        {
            return _contentManager.CombinePath(path1, path2);
        }

        public System.IO.Stream OpenStream(string name)
        {
            string path = _contentManager.CombinePath(_basePath, name);
            // The wrapped manager's CombinePath joins the base directory and the name, and that
            // path is tried first. Only if opening it returns null is the bare name opened
            // instead.
            return _contentManager.OpenStream(path) ?? _contentManager.OpenStream(name);
        }

        public T Load<T>(string name) where T : class
        {
            return Load<T>(new ResourceInfo(typeof(T), name));
        }

        public object Load(Type type, string name)
        {
            return Load(new ResourceInfo(type, name));
        }

        public T Load<T>(ResourceInfo resourceInfo) where T : class
        {
            return Load(resourceInfo) as T;
        }

        public object Load(ResourceInfo resourceInfo)
        {
            // This combines with System.IO.Path.Combine, not the wrapped manager's CombinePath.
            // For example, base "levels" and name "hero.png" give the host-style path of levels
            // and hero.png. A null load then falls back to the original resource info.
            ResourceInfo info = resourceInfo.NewInstance(System.IO.Path.Combine(_basePath, resourceInfo.Name));
            return _contentManager.Load(info) ?? _contentManager.Load(resourceInfo);
        }

        public void UnLoad()
        {
            _contentManager.UnLoad();
        }
    }
}
