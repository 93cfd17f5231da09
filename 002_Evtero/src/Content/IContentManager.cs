using System;
using System.IO;

namespace Evtero.Content
{
	/// <summary>
	/// Loads named resources of a type, and opens their streams.
	/// </summary>
	public interface IContentManager : IDisposable
	{
		object Tag { get; set; }
		string GetDirectoryName(string path);
		string GetFileName(string path);
		string CombinePath(string path1, string path2);
		/// <summary>
		/// Null when there is no stream of that name.
		/// </summary>
		Stream OpenStream(string name);
		T Load<T>(string name) where T : class;
		object Load(Type type, string name);
		T Load<T>(ResourceInfo resourceInfo) where T : class;
		/// <summary>
		/// Null when the resource can't be found or read.
		/// </summary>
		object Load(ResourceInfo resourceInfo);
		/// <summary>
		/// Drops (and disposes) what was loaded and cached.
		/// </summary>
		void UnLoad();
	}

	/// <summary>
	/// A content manager in a tree: what it can't find itself it asks its parent for.
	/// </summary>
	public interface IHierarchicContentManager : IContentManager
	{
		IHierarchicContentManager Parent { get; set; }
		void AddChild(IHierarchicContentManager child);
		void RemoveChild(IHierarchicContentManager child);
	}

	public interface IContentTypeReader
	{
		/// <summary>
		/// Reads the resource from context.Stream; instance, when given, is an existing object to
		/// read into.
		/// </summary>
		object ReadObject(TypeReaderContext context, object instance);
	}

	public interface IContentTypeReader<T> : IContentTypeReader
	{
		T ReadType(TypeReaderContext context, object instance);
	}

	public interface IContentTypeReaderManager
	{
		/// <summary>
		/// Null when no reader is registered for the type.
		/// </summary>
		IContentTypeReader GetReader(Type t);
		IContentTypeReader<T> GetReader<T>();
		void AddReader(Type t, IContentTypeReader reader);
		void AddReader<T>(IContentTypeReader<T> reader);
	}

	/// <summary>
	/// What a type reader reads with: the game, its platform and media providers, the reader
	/// manager, and the content manager that resources the read one refers to are loaded through.
	/// </summary>
	public class ContentReaderSupport
	{
		public readonly Game Game;
		public IContentManager ContentManager;
		public IContentTypeReaderManager TypeReaderManager;

		public ContentReaderSupport(Game game, IContentManager contentManager, IContentTypeReaderManager typeReaderManager)
		{
			Game = game;
			ContentManager = contentManager;
			TypeReaderManager = typeReaderManager;
		}

		public Platform.IPlatform Platform
		{
			get { return Game.Platform; }
		}

		public Media.MediaProviders MediaProviders
		{
			get { return Game.MediaProviders; }
		}
	}

	/// <summary>
	/// One read: the resource asked for and the open stream of its data.
	/// </summary>
	public class TypeReaderContext
	{
		public readonly Stream Stream;
		public readonly ResourceInfo ResourceInfo;
		public readonly ContentReaderSupport Support;

		public TypeReaderContext(Stream stream, ResourceInfo resourceInfo, ContentReaderSupport support)
		{
			Stream = stream;
			ResourceInfo = resourceInfo;
			Support = support;
		}
	}
}
