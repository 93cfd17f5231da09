/*
 * Base for resource containers that can be disposed. The typed helpers pass typeof(T) to the
 * abstract members that subclasses implement, and ReadResource<T> gives null when the object read
 * is not a T.
 */
using System;

namespace Evtero.Resource.Package
{
    public abstract class Package : Disposable
    {
        public T ReadResource<T>(string name) where T : class
        {
            return ReadResource(typeof(T), name) as T;
        }

        public abstract object ReadResource(Type type, string name);
        
        public string[] GetEntries<T>()
        {
            return GetEntries(typeof(T));
        }
        
        public abstract string[] GetEntries(Type type);
    }
}
