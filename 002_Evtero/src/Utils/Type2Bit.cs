using System;
using System.Collections.Generic;

namespace Evtero.Utils
{
	/// <summary>
	/// 为类型分配单一的bit
	/// </summary>
	public class Type2Bit
	{
		/// <summary>
		/// Gives each registered type its own single bit, so a set of types can be combined into a
		/// ulong mask.
		/// </summary>
		public static readonly Type2Bit Default = new Type2Bit();

		int _currentBit;
		readonly Dictionary<Type, ulong> _dictionary = new Dictionary<Type, ulong>();

		public Type2Bit()
		{
		}

		/// <summary>
		/// 下一个空位
		/// </summary>
		public int LastFreeBit { get { return _currentBit; } }

		/// <summary>
		/// 返回对应类型
		/// </summary>
		public ulong GetBitType<T>()
		{
			return GetBitType(typeof(T));
		}

		/// <summary>
		/// 返回对应类型
		/// </summary>
		public ulong GetBitType(Type type)
		{
			ulong result;
			// All access to the dictionary goes through this lock, so a shared instance may be
			// called from several threads.
			lock (_dictionary) {
				if (!_dictionary.TryGetValue(type, out result)) {
					throw new InvalidOperationException("bit type not registered");
				}
			}
			return result;
		}

		/// <summary>
		/// 注册一个类型，并为它分配一个bit，如果已经注册过则返回这个bit
		/// </summary>
		/// <returns>这个类型的bit</returns>
		public ulong RegisterType<T>()
		{
			return RegisterType(typeof(T));
		}

		/// <summary>
		/// 注册一个类型，并为它分配一个bit，如果已经注册过则返回这个bit
		/// </summary>
		/// <param name="type">类型</param>
		/// <returns>这个类型的bit</returns>
		public ulong RegisterType(Type type)
		{
			ulong result;
			lock (_dictionary) {
				if (!_dictionary.TryGetValue(type, out result)) {
					// Types get bits in the order they register: the first gets 1, the second 2,
					// the third 4. A ulong has only 64 bits, so registering a 65th type throws
					// rather than reusing a bit that another type already holds.
					if (_currentBit >= 64) {
						throw new InvalidOperationException("no free bit left for type");
					}
					result = 1UL << _currentBit;
					_dictionary.Add(type, result);
					_currentBit++;
				}
			}
			return result;
		}


	}
}
