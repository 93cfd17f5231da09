using System;
using Evtero.Graphics;

namespace Evtero.Components
{
	/// <summary>
	/// A part of the game that is updated while active and drawn while visible; the collections
	/// that hold it follow its state changes through the events.
	/// </summary>
	public abstract class GameComponent : Disposable, IReflectComponent
	{
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
		public static readonly MethodMap MethodMap = RegisterMethods(new MethodMap());

		public readonly Game Game;

		/// <summary>
		/// Name the component is found by.
		/// </summary>
		public string Id;

		bool _active = true;
		bool _visible = true;
		bool _hidden;
		bool _initialized;
		int _drawOrder;

		public event Action<GameComponent> ActiveChanged;
		public event Action<GameComponent> VisibleChanged;
		public event Action<GameComponent> DrawOrderChanged;

		protected GameComponent(Game game)
		{
			Game = game;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<GameComponent, string>("Id", (o, v) => o.Id = v, o => o.Id);
			map.Register<GameComponent, bool>("Active", (o, v) => o.Active = v, o => o.Active, true);
			map.Register<GameComponent, bool>("Visible", (o, v) => o.Visible = v, o => o.Visible, true);
			map.Register<GameComponent, bool>("Hidden", (o, v) => o.Hidden = v, o => o.Hidden, false);
			map.Register<GameComponent, int>("DrawOrder", (o, v) => o.DrawOrder = v, o => o.DrawOrder, 0);
			return map;
		}

		protected static MethodMap RegisterMethods(MethodMap map)
		{
			map.Register<GameComponent>("Show", o => o.Hidden = false);
			map.Register<GameComponent>("Hide", o => o.Hidden = true);
			return map;
		}

		public virtual PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		public virtual MethodMap GetMethodMap()
		{
			return MethodMap;
		}

		public bool IsInitialized
		{
			get { return _initialized; }
		}

		/// <summary>
		/// True while the component is initialized, that is, part of the running game.
		/// </summary>
		public bool InGame()
		{
			return _initialized;
		}

		public RenderSupport RenderSupport
		{
			get { return Game.RenderSupport; }
		}

		public IGraphicsDevice GraphicsDevice
		{
			get { return Game.GraphicsDevice; }
		}

		public bool Active
		{
			get { return _active; }
			set
			{
				if (_active == value) return;
				_active = value;
				OnActiveChanged();
			}
		}

		public bool Visible
		{
			get { return _visible; }
			set
			{
				if (_visible == value) return;
				_visible = value;
				OnVisibleChanged();
			}
		}

		/// <summary>
		/// A hidden component is neither updated nor drawn.
		/// </summary>
		public virtual bool Hidden
		{
			get { return _hidden; }
			set
			{
				_hidden = value;
				Active = !value;
				Visible = !value;
			}
		}

		/// <summary>
		/// Visible components are drawn in ascending DrawOrder.
		/// </summary>
		public int DrawOrder
		{
			get { return _drawOrder; }
			set
			{
				if (_drawOrder == value) return;
				_drawOrder = value;
				var h = DrawOrderChanged;
				if (h != null) h(this);
			}
		}

		/// <summary>
		/// Runs OnInitialize once; a second call does nothing until Deinitialize.
		/// </summary>
		public void Initialize()
		{
			if (_initialized) return;
			OnInitialize();
			_initialized = true;
		}

		public void Deinitialize()
		{
			if (!_initialized) return;
			OnDeinitialize();
			_initialized = false;
		}

		protected virtual void OnInitialize()
		{
		}

		protected virtual void OnDeinitialize()
		{
		}

		protected virtual void OnActiveChanged()
		{
			var h = ActiveChanged;
			if (h != null) h(this);
		}

		protected virtual void OnVisibleChanged()
		{
			var h = VisibleChanged;
			if (h != null) h(this);
		}

		public virtual void Update(GameTime time)
		{
		}

		public virtual void Draw(GameTime time, RenderSupport renderSupport)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _initialized) Deinitialize();
		}
	}

	/// <summary>
	/// A window on a shared array: the first Count items of Collection.
	/// </summary>
	public struct Components<T>
	{
		public T[] Collection;
		public int Count;
	}

	public enum ComponentRemoveMode
	{
		/// <summary>
		/// The removed component is deinitialized and can be added again.
		/// </summary>
		Deinitialize,
		/// <summary>
		/// The removed component is disposed.
		/// </summary>
		Dispose,
		/// <summary>
		/// The removed component is only taken out of the collection and left as it is.
		/// </summary>
		Remove
	}

	/// <summary>
	/// What drives a player component's life: Auto follows the game's frame pulse, Node its own
	/// node's pulse monitor, Active the component's active state.
	/// </summary>
	public enum ComponentLifeMode
	{
		Auto,
		Node,
		Active
	}
}
