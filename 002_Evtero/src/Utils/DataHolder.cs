/*
 * Wraps a typed value behind IDataHolder, so callers can read it as object together with its
 * runtime type.
 */
using System;

namespace Evtero.Utils
{
	public class DataHolder<T> : IDataHolder
	{
		private T _data;

		public DataHolder(T data)
		{
			_data = data;
		}

		public Type DataType
		{
			get { return _data.GetType(); }
		}

		public System.Object DataObject
		{
			get { return _data; }
		}

		public T Data
		{
			get { return _data; }
			set { _data = value; }
		}
	}
}
