/*
 * Container node that moves itself according to device tilt. Each update reads the inclinometer
 * attitude, feeds it through a median filter, and smooths the filtered values with a cubic Bezier
 * over four stored points. The sine of the smoothed angles is then scaled by MinOffset or
 * MaxOffset and added to Center to give the node's position. Children are updated afterwards
 * through the base class, so they see the new position.
 */
using Evtero.Components;
using Evtero.Device;
using Evtero.Models;
using Evtero.Utils;

namespace Evtero.Scene.V3
{
	public class ParallaxNode : ContainerNode
	{
		#region Property map

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<ParallaxNode, float>("Sensitivity", (o, v) => o.Sensitivity = v, o => o.Sensitivity, 0f);
			map.Register<ParallaxNode, Vector2D>("Center", (o, v) => o.Center = v, o => o.Center, default(Vector2D));
			map.Register<ParallaxNode, Vector2D>("MinOffset", (o, v) => o.MinOffset = v, o => o.MinOffset, default(Vector2D));
			map.Register<ParallaxNode, Vector2D>("MaxOffset", (o, v) => o.MaxOffset = v, o => o.MaxOffset, default(Vector2D));
			return AbstractNode.RegisterProperties(map);
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		#endregion

		private readonly IInclenometr _inclenometr;
		private readonly MedianFilter _medianFilter;

		/// <summary>
		/// Bezier control points: the filter writes its newest output into slot 3, and slot 0 holds
		/// the current smoothed value.
		/// </summary>
		private readonly Vector2D[] _currentValues = new Vector2D[4];

		public float Sensitivity = 1f;
		public Vector2D Center;
		public Vector2D MinOffset;
		public Vector2D MaxOffset;

		#region ( Ctors )

		public ParallaxNode(Game game, int filterWindowSize, int capacity = 0)
			: base(game, capacity)
		{
			_inclenometr = game.Platform.Inclenometr;
			_medianFilter = new MedianFilter(filterWindowSize, 30);
		}
		#endregion

		#region ( AbstractTransformNode redefinition )

		public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
		{
			var value = _inclenometr.OrientedAttitude;
			_medianFilter.AddValue(new Vector2D(value.X, value.Y));
			// The filter may not yet have an output, for example before its window fills; the
			// position is then left unchanged this frame.
			if (_medianFilter.GetValue(out _currentValues[_currentValues.Length - 1]))
			{
				// The interpolation parameter is Sensitivity times elapsed seconds. With
				// Sensitivity 1 and a 0.016 s frame, t = 0.016, so slot 0 moves only a small step
				// toward the newer points, and the result overwrites slot 0.
				Vector2D.CubicBezieInterpolation(
				    ref _currentValues[0],
				    ref _currentValues[1],
				    ref _currentValues[2],
				    ref _currentValues[3],
				    (float)(Sensitivity * time.ElapsedTime.TotalSeconds),
				    out _currentValues[0]);

				// Shifts the older control points down, so slot 3 is free for the next filtered
				// sample.
				_currentValues[1] = _currentValues[2];
				_currentValues[2] = _currentValues[3];

				var x = MathHelper.Sin(_currentValues[0].X);
				var y = MathHelper.Sin(_currentValues[0].Y);

				// Negative sines are scaled by MinOffset and non-negative sines by MaxOffset. For
				// example, sin = -0.5 with MinOffset.X = 40 gives x = -20.
				x *= x < 0 ? MinOffset.X : MaxOffset.X;
				y *= y < 0 ? MinOffset.Y : MaxOffset.Y;

				// Writes to this node's own TransformModel, not to the transformModel parameter.
				TransformModel.Position = new Vector2D(Center.X + x, Center.Y + y);
			}

			base.Update(time, transformModel, customModels);
		}
		#endregion
	}
}
