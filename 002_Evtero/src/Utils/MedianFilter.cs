/*
 * Smooths 2D samples with a trimmed mean over a sliding window. AddValue keeps only the newest
 * window-size values. GetValue sorts X and Y separately and averages a central band of each. No
 * result is produced until the window is full.
 */
using System;
using System.Collections.Generic;

namespace Evtero.Utils
{
	public class MedianFilter
	{
		private readonly int _filterWindowSize;
		private readonly Queue<Vector2D> _values;
		private readonly int _count;
		private readonly int _index;
		private readonly float _inverseCount;
		private readonly float[] _valuesArrayX;
		private readonly float[] _valuesArrayY;

		public MedianFilter(int filterWindowSize, int percentageValuesForAveraging)
		{
			// Example: a window of 4 or 5 becomes 5. With 60 percent, count is 3 and index is 1,
			// so sorted positions 1 to 3 are averaged.
			_filterWindowSize = (filterWindowSize & 0x0FFFFFFE) + 1; // force filter window to be odd
			_count = _filterWindowSize * percentageValuesForAveraging / 100;
			_index = (_filterWindowSize - _count) >> 1;
			_inverseCount = 1.0f / _count;
			_values = new Queue<Vector2D>(_filterWindowSize);
			_valuesArrayX = new float[_filterWindowSize];
			_valuesArrayY = new float[_filterWindowSize];
		}

		public void Reset()
		{
			_values.Clear();
		}

		public void AddValue(Vector2D value)
		{
			if (_values.Count == _filterWindowSize)
			{
				_values.Dequeue();
			}
			_values.Enqueue(value);
		}

		public bool GetValue(out Vector2D result)
		{
			result = Vector2D.Zero;
			if (_values.Count == _filterWindowSize)
			{
				int i = 0;
				foreach (var value in _values)
				{
					_valuesArrayX[i] = value.X;
					_valuesArrayY[i++] = value.Y;
				}
				// X and Y are sorted independently, so the result need not match any single input
				// point.
				Array.Sort(_valuesArrayX);
				Array.Sort(_valuesArrayY);

				for (int j = _index; j < _count + _index; j++)
				{
					result.X += _valuesArrayX[j];
					result.Y += _valuesArrayY[j];
				}

				result.X *= _inverseCount;
				result.Y *= _inverseCount;
				return true;
			}


			return false;
		}
	}
}
