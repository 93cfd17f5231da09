/*
 * Describes a loadable resource by its Type and Name. Subclasses add a scene object name or a
 * premultiplied-alpha flag, and these extra fields also take part in equality. NewInstance copies
 * the extra fields under a new name, and ResourceInfoComparer lets the descriptions serve as
 * dictionary keys.
 */
using System;
using System.Collections.Generic;

namespace Evtero
{
    public class ResourceInfoComparer: IEqualityComparer<ResourceInfo>
    {
		public bool Equals(ResourceInfo x, ResourceInfo y)
		{
			// Uses x's own Equals, so a plain ResourceInfo matches a subclass instance with the
			// same Type and Name, while the reverse call returns false.
			return x.Equals(y);
		}

		public int GetHashCode(ResourceInfo obj)
        {
			// Hashes only Name and Type. Every Equals also requires those two to match, so equal
			// descriptions always land in the same bucket. Name must be non-null here.
			return obj.Name.GetHashCode() ^ obj.Type.GetHashCode();
        }
    }

	public class ResourceInfo
	{
		public readonly Type Type;
		public readonly string Name;
		bool _cachingAllowed;

		public ResourceInfo(Type type, string name)
		{
			Type = type;
			Name = name;
			_cachingAllowed = true;
		}

		public virtual ResourceInfo NewInstance(string name)
		{
			// The new instance starts with caching allowed, whatever this one's setting is.
			return new ResourceInfo(Type, name);
		}

		public bool CachingAllowed
		{
			get { return _cachingAllowed; }
		}

		public void DisableCaching()
		{
			_cachingAllowed = false;
		}

		public virtual bool Equals(ResourceInfo other)
		{
			return Type == other.Type && string.Equals(Name, other.Name);
		}
	}

	public class SceneResourceInfo : ResourceInfo
	{
		readonly string _sceneObjectName;

		public SceneResourceInfo(Type type, string name, string sceneObjectName) : base(type, name)
		{
			_sceneObjectName = sceneObjectName;
		}

		public override ResourceInfo NewInstance(string name)
		{
			return new SceneResourceInfo(Type, name, _sceneObjectName);
		}

		public string SceneObjectName
		{
			get { return _sceneObjectName; }
		}

		public override bool Equals(ResourceInfo other)
		{
			var second = other as SceneResourceInfo;
			return second != null && string.Equals(_sceneObjectName, second._sceneObjectName) && base.Equals(other);
		}
	}
	
	public class TtfResourceInfo : ResourceInfo
	{
		public readonly bool PremultAlpha;

		public TtfResourceInfo(Type type, string name, bool premultAlpha): base(type, name)
		{
			PremultAlpha = premultAlpha;
		}

		public override ResourceInfo NewInstance(string name)
		{
			return new TtfResourceInfo(Type, name, PremultAlpha);
		}

		public override bool Equals(ResourceInfo other)
		{
            var second = other as TtfResourceInfo;
            return second != null && PremultAlpha == second.PremultAlpha && base.Equals(other);
		}
	}
}
