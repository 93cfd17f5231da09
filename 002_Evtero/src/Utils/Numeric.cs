/*
 * Holds a value bounded by a minimum and a maximum and keeps Min <= Value <= Max. Setters widen or
 * clamp instead of rejecting input. Every change raises ValueChange with the new minimum, value
 * and maximum.
 */
using System;

namespace Evtero.Utils
{
	public class Numeric
	{
		private float _minValue;
		private float _maxValue;
		private float _value;

		public event Action<float, float, float> ValueChange;

		public void SetValues(float minValue, float value, float maxValue)
		{
			// A value outside the given bounds widens them: SetValues(0, 15, 10) stores a maximum
			// of 15.
			if (minValue > value)
				minValue = value;

			if(maxValue < value)
				maxValue = value;

			_minValue = minValue;
			_value = value;
			_maxValue = maxValue;
			Update();
		}

		public float Min
		{
			get
			{
				return _minValue;
			}
			set
			{
				if (value > _value)
					value = _value;

				_minValue = value;
				Update();
			}
		}

		public float Max
		{
			get
			{
				return _maxValue;
			}
			set
			{
				if (value < _value)
				{
					value = _value;
				}

				_maxValue = value;
				Update();
			}
		}
		
		public float Value
		{
			get
			{
				return _value;
			}
			set
			{
				if(value < _minValue)
					value = _minValue;

				if(value > _maxValue)
					value = _maxValue;

				_value = value;
				Update();
			}
		}

		public float Scale(float minValue, float maxValue)
		{
			float percentage = 0;
			
			if(_maxValue - _minValue != 0)
				percentage = (_value - _minValue) / (_maxValue - _minValue);

			return (maxValue - minValue) * percentage + minValue;
		}

		private void Update() 
		{
			if(ValueChange != null)
				ValueChange(_minValue, _value, _maxValue);
		}
	}
}
