/*
 * Tracks a size and a resize mode for each element of a sequence and converts between element
 * indices and offsets by summing sizes. _count always equals the list length: Count, Insert,
 * Remove and Clear change both together. Setters past the end grow the list with DefaultSize and
 * DefaultResizeMode entries. Out-of-range reads return fallback values instead of throwing.
 */
using System.Collections.Generic;

namespace Evtero.Utils
{
	public struct SizeInfo
	{
		public SizeInfo(int size, ResizeMode mode)
		{
			Size = size;
			ResizeMode = mode;
		}

		public int Size;
		public ResizeMode ResizeMode;
	}

	public class Section
	{
		private readonly List<SizeInfo> _elementsSizes;
		private int _count;
		private int _defaultSize;
		
		public Section()
		{
			_count = 0; 
			_elementsSizes = new List<SizeInfo>();
		}

		public void Clear()
		{
			// Like the Count setter, Clear changes _count and the list together.
			_count = 0;
			_elementsSizes.Clear();
		}

		public ResizeMode DefaultResizeMode { get; set; }

		public ResizeMode GetResizeMode(int element)
		{
			var mode = ResizeMode.Fixed;
			if (element >= 0 && element < _count)
			{
				mode = _elementsSizes[element].ResizeMode;
			}
			return mode;
		}

		public void SetResizeMode(int element, ResizeMode mode)
		{
			if (element >= 0)
			{
				if (element >= _count)
				{
					Count = element + 1;
				}
				// SizeInfo is a struct, so changing one field means writing a whole new entry back
				// into the list.
				_elementsSizes[element] = new SizeInfo(_elementsSizes[element].Size, mode);
			}
		}

		public int Count
		{
			get { return _count; }
			set
			{
				if (value >= 0)
				{
					_count = value;
					if (_count > _elementsSizes.Count)
					{
						var diff = _count - _elementsSizes.Count;
						for (var i = 0; i < diff; i++)
						{
							_elementsSizes.Add(new SizeInfo(_defaultSize, DefaultResizeMode));
						}
					}
					else if (_count < _elementsSizes.Count)
					{
						_elementsSizes.RemoveRange(_count, _elementsSizes.Count - _count);
					}
				}
			}
		}

		public void Reset()
		{
			for (var i = 0; i < _count; i++)
			{
				_elementsSizes[i] = new SizeInfo(_defaultSize, DefaultResizeMode);
			}
		}

		public void Insert(int element, int elementsCount)
		{
			if (element >= 0 && element <= _count)
			{
				for (var i = 0; i < elementsCount; i++)
				{
					var sizeInfo = new SizeInfo(_defaultSize, DefaultResizeMode);
					// Every new entry goes in at the same index, and all are identical defaults,
					// so their order does not matter. Passing element == _count appends.
					_elementsSizes.Insert(element, sizeInfo);
					_count++;
				}
			}
		}

		public void Remove(int element, int elementsCount)
		{
			if (element >= 0 && element < _count)
			{
				// Clamps the count to the tail: with 5 elements, Remove(3, 10) removes 2.
				if (element + elementsCount > _count)
				{
					elementsCount = _count - element;
				}
				_elementsSizes.RemoveRange(element, elementsCount);
				_count -= elementsCount;
			}
		}

		public int GetSize(int element)
		{
			var size = 0;
			if (element >= 0 && element < _count)
			{
				size = _elementsSizes[element].Size;
			}
			return size;
		}

		public void SetSize(int element, int size)
		{
			if (element >= 0)
			{
				if (element >= _count)
				{
					Count = element + 1;
				}
				_elementsSizes[element] = new SizeInfo(size, _elementsSizes[element].ResizeMode);
			}
		}

		public int DefaultSize
		{
			get
			{
				return _defaultSize;
			}
			set
			{
				// Zero and negative sizes are ignored. Until a size is set, the default is 0.
				if (value > 0)
				{
					_defaultSize = value;
				}
			}
		}

		public int Element(int offset)
		{
			if (offset < 0 || _count < 1)
			{
				return -1;
			}

			var curOffset = 0;
			for (var i = 0; i < _count; i++)
			{
				var sizeInfo = _elementsSizes[i];
				var size = sizeInfo.Size;
				// The inclusive upper bound gives a boundary offset to the earlier element. With
				// sizes 10 and 20, offset 10 gives 0, offset 11 gives 1, and offset 31 gives
				// _count, which is 2.
				if (curOffset <= offset && curOffset + size >= offset)
				{
					return i;
				}
				curOffset += size;
			}
			return _count;
		}

		public int Offset(int element)
		{
			// Out-of-range elements return -1. Otherwise the result is the sum of the sizes before
			// the element, so sizes 10 and 20 give Offset(1) = 10.
			var offset = -1;
			if (element >= 0 && element < _count)
			{
				var curOffset = 0;
				for (var i = 0; i < element; i++)
				{
					var sizeInfo = _elementsSizes[i];
					curOffset += sizeInfo.Size;
				}
				offset = curOffset;
			}
			return offset;
		}

		public int Length()
		{
			var size = 0;
			for (var i = 0; i < _count; i++)
			{
				var sizeInfo = _elementsSizes[i];
				size += sizeInfo.Size;
			}
			return size;
		}
	}
}
