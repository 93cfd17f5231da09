/*
 * Moves its own container by tilt. Each Update turns the inclinometer's attitude into an
 * acceleration and adds it to a private speed. It then applies time-scaled friction, steps the
 * position and bounces off the Edge rectangle. The speed carries over between frames and is set to
 * zero on initialize. The tunable values come in through the shared static property map.
 */
using Evtero.Device;
using Evtero.Utils;
using Evtero.Components;
using Evtero.Models;
using Evtero.Renderers;

namespace Evtero.Scene.V3
{
	/// <summary>
	/// コンテナノード。Update時、傾きセンサーの姿勢に応じて加速・減衰させた速度で自身を移動させ、
	/// 範囲の端に達すると反発係数を掛けて跳ね返る。
	/// </summary>
	public class AttitudeNode : ContainerNode
	{
		public new static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
		private readonly IInclenometr _inclenometr;
		private Vector2D _speed;
		
		public RectangleF Edge;
		public Vector2D Acceleration;
		public Vector2D Friction;
		public float Elasticity;
		
		public AttitudeNode(Game game, int capacity = 0) : base(game, capacity)
		{
			_inclenometr = game.Platform.Inclenometr;
		}
		
		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}
		
		protected new static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<AttitudeNode, Vector2D>(
				"Acceleration",
				(o, v) => o.Acceleration = v,
				o => o.Acceleration,
				default(Vector2D));
			
			map.Register<AttitudeNode, Vector2D>(
				"Friction",
				(o, v) => o.Friction = v,
				o => o.Friction,
				default(Vector2D));
			
			map.Register<AttitudeNode, float>(
				"Elasticity",
				(o, v) => o.Elasticity = v,
				o => o.Elasticity,
				0);
			
			// 跳ね返り判定のための範囲
			map.Register<AttitudeNode, RectangleF>(
				"Edge",
				(o, v) => o.Edge = v,
				o => o.Edge,
				default(RectangleF));

			return AbstractNode.RegisterProperties(map);
		}

		protected override void OnInitialize()
		{
			_speed = Vector2D.Zero;
			
			base.OnInitialize();
		}

		public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
		{
			float timeStep = (float)time.ElapsedTime.TotalSeconds;
			
			Vector3D attitude = _inclenometr.OrientedAttitude;
			
			// 移動の処理（加速、減衰等）
			var acceleration = new Vector2D(
				MathHelper.Sin(attitude.X) * Acceleration.X,
				MathHelper.Sin(attitude.Y) * Acceleration.Y);
			// The sine of each tilt angle scales the per-axis Acceleration, so a level device adds
			// nothing. Multiplying by the frame time makes Acceleration a per-second rate.
			acceleration *= timeStep;
			
			_speed += acceleration;
			// Raising Friction to the frame time keeps the decay per second fixed. With Friction.X
			// at 0.5, each of two 0.5 s frames multiplies by about 0.707, which gives 0.5 after
			// one second.
			_speed.X *= (float)System.Math.Pow(Friction.X, timeStep);
			_speed.Y *= (float)System.Math.Pow(Friction.Y, timeStep);
			
			// 自身の範囲制限の処理
			Vector2D p = (_speed * timeStep) + TransformModel.position;
			
			if (p.X < Edge.X)
			{
				p.X = Edge.X;
				_speed.X = -_speed.X;
				// Elasticity scales both axes, not only the one that bounced. A speed of (10, 4)
				// at the left edge with Elasticity 0.5 becomes (-5, 2).
				_speed *= Elasticity;
			}
			if (p.Y < Edge.Y)
			{
				p.Y = Edge.Y;
				_speed.Y = -_speed.Y;
				_speed *= Elasticity;
			}
			if (p.X > Edge.X + Edge.Width)
			{
				p.X = Edge.X + Edge.Width;
				_speed.X = -_speed.X;
				_speed *= Elasticity;
			}
			if (p.Y > Edge.Y + Edge.Height)
			{
				p.Y = Edge.Y + Edge.Height;
				_speed.Y = -_speed.Y;
				_speed *= Elasticity;
			}
			
			TransformModel.Position = p;
			
			base.Update(time, transformModel, customModels);
		}
	}
}
