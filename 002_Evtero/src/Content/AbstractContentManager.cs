/*
 * Loads named resources of a type for the game through three layers. AbstractContentManager reads
 * a resource from a stream it opens, using the reader registered for the resource's type, and
 * caches the result by ResourceInfo. ContentManager supplies those streams and path helpers from a
 * storage. ContentManagerNode groups content managers and asks them in the order they were added.
 * Through AbstractHierarchicContentManager, a node falls back to its parent when none of its
 * managers returns a result. Disposing a manager unloads and disposes what it cached, and
 * disposing a node disposes its managers and cuts its tree links.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Evtero.Content
{
	/// <summary>
	/// Loads resources through the type readers and caches them by type and name; a resource
	/// whose info disables caching is read anew each time. UnLoad disposes what was cached.
	/// </summary>
	public abstract class AbstractContentManager : Disposable, IContentManager
	{
		/// <summary>
		/// Keyed through ResourceInfoComparer, so two ResourceInfo objects the comparer judges
		/// equal share one entry. Every access is under lock, so Load and UnLoad can run on more
		/// than one thread.
		/// </summary>
		readonly Dictionary<ResourceInfo, object> _cache;

		public readonly Game Game;
		public readonly ContentReaderSupport Support;

		protected AbstractContentManager(Game game)
			: this(game, ContentTypeReaderManager.DefaultManager)
		{
		}

		protected AbstractContentManager(Game game, IContentTypeReaderManager readerManager)
		{
			Game = game;
			// Support hands this manager to the readers, so resources that a reader loads in turn
			// go through this same cache.
			Support = new ContentReaderSupport(game, this, readerManager);
			_cache = new Dictionary<ResourceInfo, object>(new ResourceInfoComparer());
		}

		public object Tag { get; set; }

		public abstract string GetDirectoryName(string path);
		public abstract string GetFileName(string path);
		public abstract string CombinePath(string path1, string path2);

		/// <summary>
		/// Null when there is no stream of that name.
		/// </summary>
		protected abstract Stream OpenResourceStream(string name);

		public Stream OpenStream(string name)
		{
			return OpenResourceStream(name);
		}

		public T Load<T>(string name) where T : class
		{
			// The as cast gives null, not an exception, when the loaded object is not a T.
			return Load(new ResourceInfo(typeof(T), name)) as T;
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
			object result;
			lock (_cache)
			{
				if (_cache.TryGetValue(resourceInfo, out result)) return result;
			}

			// The read runs outside the lock so a slow read blocks no other load. As a result, two
			// threads may read the same resource at once, and the second lookup below settles
			// which result is kept.
			result = ReadResource(resourceInfo);

			// Null results and resources that disallow caching skip the cache, so a missing
			// resource is searched for again on every call.
			if (result != null && resourceInfo.CachingAllowed)
			{
				lock (_cache)
				{
					object cached;
					// Another thread may have read it meanwhile: the first one cached wins.
					if (_cache.TryGetValue(resourceInfo, out cached))
					{
						// Disposes only this call's own result, and not when the reader returned
						// the very object already cached.
						if (!ReferenceEquals(cached, result))
						{
							var d = result as IDisposable;
							if (d != null) d.Dispose();
						}
						return cached;
					}
					_cache.Add(resourceInfo, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Reads the resource's stream with the reader registered for its type; null when there
		/// is no reader or no stream.
		/// </summary>
		protected virtual object ReadResource(ResourceInfo info)
		{
			// A type with no registered reader gives null, which Load returns without caching.
			var reader = Support.TypeReaderManager.GetReader(info.Type);
			if (reader == null) return null;

			// The using block closes the stream as soon as the reader returns, so a reader must
			// take all it needs before then and must not keep the stream.
			using (var stream = OpenResourceStream(info.Name))
			{
				if (stream == null) return null;
				return reader.ReadObject(new TypeReaderContext(stream, info, Support), null);
			}
		}

		public virtual void UnLoad()
		{
			List<object> items;
			lock (_cache)
			{
				// Values are copied and the cache cleared under the lock, and disposed after it,
				// so no Dispose call runs while the lock is held.
				items = new List<object>(_cache.Values);
				_cache.Clear();
			}
			foreach (var item in items)
			{
				var d = item as IDisposable;
				if (d != null) d.Dispose();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Runs only on explicit disposal; the finalizer path leaves cached objects alone.
			if (disposing) UnLoad();
		}
	}

	/// <summary>
	/// Content read from a storage (the platform's assets, a folder, a zip).
	/// </summary>
	public class ContentManager : AbstractContentManager
	{
		public readonly Storage.IStorage Storage;

		public ContentManager(Game game, Storage.IStorage storage)
			: base(game)
		{
			Storage = storage;
		}

		public override string GetDirectoryName(string path)
		{
			return Storage.GetDirectoryName(path);
		}

		public override string GetFileName(string path)
		{
			return Storage.GetFileName(path);
		}

		public override string CombinePath(string path1, string path2)
		{
			return Storage.CombinePath(path1, path2);
		}

		protected override Stream OpenResourceStream(string name)
		{
			return Storage.OpenStream(name);
		}

		protected override void Dispose(bool disposing)
		{
			// The base unloads the cache first, while the storage still exists; then the storage
			// is disposed if it implements IDisposable.
			base.Dispose(disposing);
			if (disposing)
			{
				var d = Storage as IDisposable;
				if (d != null) d.Dispose();
			}
		}
	}

	/// <summary>
	/// Base of the content managers in a tree: a stream or resource not found here is looked
	/// up in the parent.
	/// </summary>
	public abstract class AbstractHierarchicContentManager : Disposable, IHierarchicContentManager
	{
		readonly List<IHierarchicContentManager> _children = new List<IHierarchicContentManager>();

		protected AbstractHierarchicContentManager(IHierarchicContentManager parent)
		{
			// AddChild on the parent sets Parent, so the constructor never stores the argument
			// itself.
			if (parent != null) parent.AddChild(this);
		}

		public object Tag { get; set; }

		public IHierarchicContentManager Parent { get; set; }

		public IReadOnlyList<IHierarchicContentManager> Children
		{
			get { return _children; }
		}

		public void AddChild(IHierarchicContentManager child)
		{
			// Null and already present children are ignored. A child with another parent is first
			// removed from that parent, so moving it does not leave it in two lists.
			if (child == null || _children.Contains(child)) return;
			if (child.Parent != null) child.Parent.RemoveChild(child);
			_children.Add(child);
			child.Parent = this;
		}

		public void RemoveChild(IHierarchicContentManager child)
		{
			// Parent is cleared only when the child was in this list.
			if (_children.Remove(child)) child.Parent = null;
		}

		public abstract string GetDirectoryName(string path);
		public abstract string GetFileName(string path);
		public abstract string CombinePath(string path1, string path2);

		protected abstract Stream OpenContentStream(string name);
		protected abstract object ContentLoad(ResourceInfo resourceInfo);

		public Stream OpenStream(string name)
		{
			var stream = OpenContentStream(name);
			// Own content first, then the parent, and so on up the tree; the result is null only
			// when no ancestor has the stream.
			if (stream == null && Parent != null) stream = Parent.OpenStream(name);
			return stream;
		}

		public T Load<T>(string name) where T : class
		{
			return Load(new ResourceInfo(typeof(T), name)) as T;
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
			var result = ContentLoad(resourceInfo);
			// A resource found here hides one with the same ResourceInfo in any ancestor.
			if (result == null && Parent != null) result = Parent.Load(resourceInfo);
			return result;
		}

		public abstract void UnLoad();

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (Parent != null) Parent.RemoveChild(this);
				// Children are only detached, not disposed, and each keeps its own contents.
				foreach (var child in _children.ToArray()) child.Parent = null;
				_children.Clear();
			}
		}
	}

	/// <summary>
	/// A node of the content tree holding any number of content managers, asked in the order
	/// they were added.
	/// </summary>
	public class ContentManagerNode : AbstractHierarchicContentManager
	{
		/// <summary>
		/// The order of addition is the lookup priority: the first manager that returns a stream or
		/// resource wins.
		/// </summary>
		readonly List<IContentManager> _contents = new List<IContentManager>();

		public ContentManagerNode()
			: base(null)
		{
		}

		public ContentManagerNode(IHierarchicContentManager parent)
			: base(parent)
		{
		}

		public void AddContent(IContentManager content)
		{
			// Null is ignored. The same manager can be added twice, and RemoveContent then takes
			// out only its first occurrence.
			if (content != null) _contents.Add(content);
		}

		public void RemoveContent(IContentManager content)
		{
			_contents.Remove(content);
		}

		public override string GetDirectoryName(string path)
		{
			return System.IO.Path.GetDirectoryName(path);
		}

		public override string GetFileName(string path)
		{
			return System.IO.Path.GetFileName(path);
		}

		public override string CombinePath(string path1, string path2)
		{
			// The replace keeps names in forward-slash form wherever Combine joins with a
			// backslash; for example, "fonts" and "a.fnt" give "fonts/a.fnt".
			return System.IO.Path.Combine(path1, path2).Replace('\\', '/');
		}

		protected override Stream OpenContentStream(string name)
		{
			for (int i = 0; i < _contents.Count; i++)
			{
				var stream = _contents[i].OpenStream(name);
				if (stream != null) return stream;
			}
			return null;
		}

		protected override object ContentLoad(ResourceInfo resourceInfo)
		{
			for (int i = 0; i < _contents.Count; i++)
			{
				var result = _contents[i].Load(resourceInfo);
				if (result != null) return result;
			}
			return null;
		}

		public override void UnLoad()
		{
			// Reaches only this node's own managers, not its children or its parent.
			for (int i = 0; i < _contents.Count; i++) _contents[i].UnLoad();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The node owns its managers: each is disposed, which unloads its cache, before
				// the base cuts the tree links.
				for (int i = 0; i < _contents.Count; i++) _contents[i].Dispose();
				_contents.Clear();
			}
			base.Dispose(disposing);
		}
	}
}
