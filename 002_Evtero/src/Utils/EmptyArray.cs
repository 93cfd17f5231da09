using System;

namespace Evtero.Utils
{
	/// <summary>
	/// thread-safe static 空集合
	/// </summary>
	public static class EmptyArray<T>
	{
		/// <summary>
		/// 单例
		/// </summary>
		public static readonly T[] Instance = Array.Empty<T>();
	}
}
