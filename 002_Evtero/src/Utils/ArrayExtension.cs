using System;

namespace Evtero
{
	public static class ArrayExtension
	{
		/// <summary>
		/// Copies source into the array from its start; the array must be at least as long.
		/// </summary>
		public static void CopyFrom<T>(this T[] array, T[] source)
		{
			Array.Copy(source, array, source.Length);
		}
	}
}
