/*
 * Hands out dense integer ids to types in registration order, starting at 0. All lookups and
 * registrations are serialized by a lock on the dictionary, and GetIntType throws for a type never
 * registered.
 */
using System;
using System.Collections.Generic;

namespace Evtero.Utils
{
	/// <summary>
	/// 为类型分配单一的整数
	/// </summary>
	public class Type2Int
	{
		public static readonly Type2Int Default = new Type2Int();

		int _lastFreeId;
		/// <summary>
		/// The 50 is only an initial capacity; more types just grow the dictionary.
		/// </summary>
		readonly Dictionary<Type, int> _dictionary = new Dictionary<Type, int>(50);

		public Type2Int()
		{
		}

		/// <summary>
		/// 下一个空位
		/// </summary>
		public int LastFreeId { get { return _lastFreeId; } }

		/// <summary>
		/// 返回对应类型
		/// </summary>
		public int GetIntType<T>()
		{
			return GetIntType(typeof(T));
		}

		/// <summary>
		/// 返回对应类型
		/// </summary>
		public int GetIntType(Type type)
		{
			int result;
			lock (_dictionary) {
				if (!_dictionary.TryGetValue(type, out result)) {
					throw new InvalidOperationException("int type not registered");
				}
			}
			return result;
		}
		
		/// <summary>
		/// 注册一个类型，并为它分配一个整数，如果已经注册过则返回这个整数
		/// </summary>
		/// <returns>这个类型的整数</returns>
		public int RegisterType<T>()
		{
			return RegisterType(typeof(T));
		}

		/// <summary>
		/// 注册一个类型，并为它分配一个整数，如果已经注册过则返回这个整数
		/// </summary>
		/// <param name="type">类型</param>
		/// <returns>这个类型的整数</returns>
		public int RegisterType(Type type)
		{
			int result;
			lock (_dictionary) {
				if (!_dictionary.TryGetValue(type, out result)) {
					// Registering A, B, then A again yields 0, 1, 0, and LastFreeId ends at 2, the
					// number of distinct types.
					result = _lastFreeId;
					_dictionary.Add(type, result);
					_lastFreeId++;
				}
			}
			return result;
		}
	}
}
