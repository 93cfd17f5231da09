using Evtero.Utils;

namespace Evtero.Models
{
	/// <summary>
	/// Node placement: position, origin, scale, skew (degrees) and colour, combined with the
	/// parent's world values into the node's world position, transform and colour.
	/// Dirty bits: 1 position, 2 transform, 4 colour; WorldDirty tells children the world values
	/// changed on this pass.
	/// </summary>
	public class TransformModel : AbstractModel
	{
		/// <summary>
		/// Root model with world values already set and nothing dirty.
		/// </summary>
		public static readonly TransformModel Identity = CreateIdentityTransformModel();

		public static readonly int IntType = ModelsRegistrator.DefaultModelsRegistrator.TransformModelTypeInt;

		internal Vector2D position;
		internal Vector2D origin;
		internal Vector2D scale;
		internal Vector2D skew;
		internal Color color;
		internal Vector2D worldPosition;
		internal Matrix2D worldTransform;
		internal Color worldColor;
		public byte Dirty;
		public byte WorldDirty;

		public TransformModel()
		{
			this.scale = Vector2D.One;
			this.color = Color.White;
			this.worldTransform = Matrix2D.Identity;
			this.worldColor = Color.White;
			this.Dirty = 7;
		}

		public TransformModel(TransformModel model)
		{
			this.position = model.position;
			this.origin = model.origin;
			this.scale = model.scale;
			this.skew = model.skew;
			this.color = model.color;
			this.worldPosition = model.worldPosition;
			this.worldTransform = model.worldTransform;
			this.worldColor = model.worldColor;
			this.Dirty = model.Dirty;
			this.WorldDirty = model.WorldDirty;
		}

		protected static TransformModel CreateIdentityTransformModel()
		{
			var model = new TransformModel();
			model.Dirty = 0;
			model.WorldDirty = 0;
			return model;
		}

		public Vector2D Position
		{
			get { return this.position; }
			set
			{
				this.position = value;
				this.Dirty |= 1;
			}
		}

		public Vector2D Origin
		{
			get { return this.origin; }
			set
			{
				this.origin = value;
				this.Dirty |= 1;
			}
		}

		public Vector2D Scale
		{
			get { return this.scale; }
			set
			{
				this.scale = value;
				this.Dirty |= 2;
			}
		}

		public Vector2D Skew
		{
			get { return this.skew; }
			set
			{
				this.skew = value;
				this.Dirty |= 2;
			}
		}

		/// <summary>
		/// A uniform skew; when the two skew components differ there is no single angle and 0 is
		/// returned.
		/// </summary>
		public float Angle
		{
			get { return this.skew.X == this.skew.Y ? this.skew.X : 0; }
			set
			{
				this.skew.X = value;
				this.skew.Y = value;
				this.Dirty |= 2;
			}
		}

		public Color Color
		{
			get { return this.color; }
			set
			{
				this.color = value;
				this.Dirty |= 4;
			}
		}

		public Vector2D WorldPosition
		{
			get { return this.worldPosition; }
		}

		public Matrix2D WorldTransform
		{
			get { return this.worldTransform; }
		}

		/// <summary>
		/// World values of a model with no parent: its own.
		/// </summary>
		public void CalculateWorldParams()
		{
			CalculateWorldParams(Identity);
		}

		public void CalculateWorldParams(TransformModel parentModel)
		{
			// Recompute when this model or its parent changed; the change passes on to children.
			this.WorldDirty = (byte)(this.Dirty | parentModel.WorldDirty);
			if (this.WorldDirty == 0)
			{
				return;
			}

			this.Dirty = 0;

			Matrix2D local;
			Matrix2D.CreateSkew(MathHelper.ToRadians(this.skew.X), MathHelper.ToRadians(this.skew.Y), out local);
			Matrix2D.Scale(ref local, ref this.scale);

			// The parent matrix is copied so that both multiplications below use the same value.
			Matrix2D parentTransform = parentModel.worldTransform;

			Vector2D.Subtract(ref this.position, ref parentModel.origin, out this.worldPosition);
			Matrix2D.Multiply(ref parentTransform, ref this.worldPosition, out this.worldPosition);
			Vector2D.Add(ref this.worldPosition, ref parentModel.worldPosition, out this.worldPosition);

			Matrix2D.Multiply(ref parentTransform, ref local, out this.worldTransform);

			// Colours modulate down the tree: half alpha under half alpha gives a quarter.
			var pc = parentModel.worldColor;
			this.worldColor = new Color(
				(byte)(pc.R * this.color.R / 255),
				(byte)(pc.G * this.color.G / 255),
				(byte)(pc.B * this.color.B / 255),
				(byte)(pc.A * this.color.A / 255));
		}

		/// <summary>
		/// Local point to world point.
		/// </summary>
		public Vector2D TransformVector(Vector2D local)
		{
			Vector2D d;
			Vector2D.Subtract(ref local, ref this.origin, out d);
			Matrix2D.Multiply(ref this.worldTransform, ref d, out d);
			Vector2D.Add(ref d, ref this.worldPosition, out d);
			return d;
		}

		/// <summary>
		/// World point to local point; a transform that can't be inverted gives the point unchanged.
		/// </summary>
		public Vector2D InvertTransformVector(Vector2D world)
		{
			Matrix2D t = this.worldTransform;
			var det = t.Determinant();
			if (det == 0) return world;
			Vector2D d;
			Vector2D.Subtract(ref world, ref this.worldPosition, out d);
			Matrix2D.Invert(det, ref t, out t);
			Matrix2D.Multiply(ref t, ref d, out d);
			Vector2D.Add(ref d, ref this.origin, out d);
			return d;
		}
	}
}
