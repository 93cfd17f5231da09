/*
 * Implements manual reference counting: a counted holder starts at one reference, each
 * StrongReference owns one count and gives it back on Dispose, and the wrapped value is disposed,
 * if it is IDisposable, when the count drops to zero. A WeakReference keeps the holder without a
 * count and yields a new StrongReference only while the count is still positive. A StrongReference
 * built from a value starts a fresh holder, while Clone and the weak path add a count to the
 * shared one under a lock on that holder.
 */
using System;

namespace Evtero.Utils
{
	public abstract class ReferenceCount
	{
		int _referenceCount;
		protected ReferenceCount()
		{
			_referenceCount = 1;
		}

		public int Count { get { return _referenceCount; } }

		protected abstract void Dispose();

		public void AddReference()
		{
			_referenceCount++;
			// A count that was 0 has reached 1 here, so reviving a released object throws, and the
			// count is left at 1.
			if (_referenceCount < 2) {
				throw new InvalidOperationException("addreference on reference == 0");
			}
		}

		public void Release()
		{
			_referenceCount--;
			if (_referenceCount == 0) {
				Dispose();
			}

			// Dispose runs when the count reaches 0; a further Release takes it to -1 and throws.
			if (_referenceCount < 0) {
				throw new InvalidOperationException("release on reference == 0");
			}
		}

	}

	public class ReferenceObject<T> : ReferenceCount
		where T : class
	{
		readonly T _value;

		public ReferenceObject(T value)
		{
			_value = value;
		}

		protected override void Dispose()
		{
			var obj = _value as IDisposable;
			if (obj != null) {
				obj.Dispose();
			}
		}

		public T Value
		{
			get
			{
				if(Count < 1) {
					throw new InvalidOperationException("get value on reference < 1");
				}
				return _value;
			}
		}
	}

	public class WeakReference<T>
		where T : class
	{
		readonly ReferenceObject<T> _reference;

		public WeakReference(ReferenceObject<T> reference)
		{
			_reference = reference;
		}

		public StrongReference<T> StrongReference
		{
			get
			{
				lock (_reference) {
					var count = _reference.Count;
					if (count < 1) {
						// could not retain
						return null;
					}
					// retain
					return new StrongReference<T>(_reference);
				}
			}
		}
	}

	public static class StrongReference
	{
		public static StrongReference<T> Make<T>(T value)
			where T : class
		{
			return new StrongReference<T>(value);
		}
	}

	public class StrongReference<T> : Disposable
		where T : class
	{
		readonly ReferenceObject<T> _reference;

		public StrongReference(T value)
		{
			_reference = new ReferenceObject<T>(value);
		}

		public StrongReference(ReferenceObject<T> reference)
		{
			reference.AddReference();
			_reference = reference;
		}

		public T Value { get { return _reference.Value; } }

		public StrongReference<T> Clone
		{
			get { lock (_reference) { return new StrongReference<T>(_reference); } }
		}

		public WeakReference<T> WeakReference { get { return new WeakReference<T>(_reference); } }

		protected override void Dispose(bool disposing)
		{
			lock (_reference) {
				_reference.Release();
			}
		}

		/// <summary>
		/// The true operator lets a possibly-null StrongReference, such as one from
		/// WeakReference.StrongReference, be tested directly in an if.
		/// </summary>
		public static bool operator true(StrongReference<T> reference)
		{
			return reference != null;
		}

		public static bool operator false(StrongReference<T> reference)
		{
			return reference == null;
		}
	}
}
