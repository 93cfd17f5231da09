/*
 * Runs a tree of controllers through a lifecycle kept in _state: Created, Initialized,
 * ForceStarted while starting, Started, Stopped and Disposed. initialize, start, stop and Dispose
 * each call the matching hook that subclasses override and pass the step on to child controllers.
 * stop cancels a token made per start, and Dispose cancels one made per instance. Each controller
 * lazily creates a PropertyHolder through PropertyHolderFactory. When a child is added or a
 * property is set, a PropertyDispatchEvent dives down the tree so each holder points at its
 * parent's holder.
 */
namespace core.controllers.infra
{
	public class ControllerBase<TCanvas, TViewContext> : global::momo.system.controllers.IController
	{
		/// <summary>
		/// Values kept in _state. For example, a Started controller that is disposed goes from 3 to
		/// 4 through stop, then to 5.
		/// </summary>
		private const int StateCreated = 0;
		private const int StateInitialized = 1;
		private const int StateForceStarted = 2;
		private const int StateStarted = 3;
		private const int StateStopped = 4;
		private const int StateDisposed = 5;

		/// <summary>
		/// Each closed generic type has its own static logger field, all taken from the shared
		/// LogManager, which the static constructor creates if none exists.
		/// </summary>
		public static global::xlog.Logger _log;

		public ControllerBase<TCanvas, TViewContext> parent;
		public string _controllerName;

		public global::hxasync.cancellation.CancellationTokenSource _stopToken;
		public global::hxasync.cancellation.CancellationTokenSource _disposeToken;

		public Array<object> _childControllers;
		public global::momo.lang.Lazy<object> _propertyStorageLazy;

		public TCanvas _canvas;

		public TViewContext _viewContext;

		public int _state;

		static ControllerBase()
		{
			if (global::xlog.LogManager._instance == null)
			{
				global::xlog.LogManager._instance = new global::xlog.LogManager();
			}
			_log = global::xlog.LogManager._instance.getLogger("ControllerBase", default(global::haxe.lang.Null<int>));
		}

		public ControllerBase()
		{
			_childControllers = new Array<object>(new object[0]);
			// The holder is made on first access to the lazy value, through PropertyHolderFactory.
			_propertyStorageLazy = new global::momo.lang.Lazy<object>(new PropertyHolderFactory<TCanvas, TViewContext>(this), default(global::haxe.lang.Null<int>));
			set_state(StateCreated);
			// Taken from the runtime type, so subclasses log under their own name.
			_controllerName = global::momo.cs._CsType.CsType_Impl_.getName<object>(global::momo.cs._CsType.CsType_Impl_.getType<object>(this));
		}

		public virtual void setCanvas(TCanvas canvas)
		{
			_canvas = canvas;
		}

		public virtual void setViewContext(TViewContext viewContext)
		{
			// The field is set before onViewContextChanged runs, so overrides can read
			// get_viewContext.
			set_viewContext(viewContext);
			onViewContextChanged(viewContext);
		}

		public virtual void initialize()
		{
			// Only a Created controller can be initialized; a second call throws.
			if (get_state() != StateCreated)
			{
				throw global::haxe.lang.HaxeException.wrap(new global::momo.cs.errors.InvalidOperationException("Initialized called from non-'Created' state"));
			}
			_disposeToken = new global::hxasync.cancellation.CancellationTokenSource((global::hxasync.cancellation.CancellationType)null);
			if (get_shouldLogLifecycle())
			{
				string message = global::momo.utils.FormatUtil.format("Initializing '{0}'", new Array<object>(new object[] { _controllerName }));
				if (_log._isEnabled)
				{
					_log.logException(null);
				}
			}

			// The hook runs before children are initialized; if it throws, the state stays
			// Created.
			onInitialize();

			// Initialize child controllers
			int index = 0;
			Array<object> children = _childControllers;
			while (index < children.length)
			{
				ControllerBase<TCanvas, TViewContext> child = (ControllerBase<TCanvas, TViewContext>)children[index];
				index++;
				// Children that were already initialized are skipped; children added after this
				// call are not initialized here.
				if (child.get_state() == StateCreated)
				{
					child.initialize();
				}
			}

			set_state(StateInitialized);
		}

		public virtual void start()
		{
			// Created and Disposed throw, Started and ForceStarted return at once, and Initialized
			// and Stopped start, which is how a stopped controller restarts.
			if (get_state() == StateCreated || get_state() == StateDisposed)
			{
				throw global::haxe.lang.HaxeException.wrap(new global::momo.cs.errors.InvalidOperationException("Controller should be initialized before adding"));
			}
			if (get_state() == StateStarted || get_state() == StateForceStarted)
			{
				return;
			}
			// A fresh stop token is made for each start, since stop cancels the previous one.
			_stopToken = new global::hxasync.cancellation.CancellationTokenSource((global::hxasync.cancellation.CancellationType)null);

			if (get_shouldLogLifecycle())
			{
				string message = global::momo.utils.FormatUtil.format("Starting '{0}'", new Array<object>(new object[] { _controllerName }));
				if (_log._isEnabled)
				{
					global::momo.debug.Debug._logger.__log("[" + _log.tag + "] " + message, 8, new global::haxe.lang.DynamicObject(new int[] { 302979532, 1547539107, 1648581351 }, new object[] { "info", "xlog.Logger", "LogManager.hx" }, new int[] { 1981972957 }, new double[] { 111d }));
					_log.logException(null);
				}
			}
			// ForceStarted is set before onStart so that controllers added inside onStart are
			// started by addController. The loop below calls start on them again, which returns at
			// once.
			set_state(StateForceStarted);
			onStart();

			int index = 0;
			Array<object> children = _childControllers;
			while (index < children.length)
			{
				ControllerBase<TCanvas, TViewContext> child = (ControllerBase<TCanvas, TViewContext>)children[index];
				index++;
				// A child that was never initialized makes start throw here.
				child.start();
			}
			set_state(StateStarted);
		}

		public virtual void stop()
		{
			// Created throws, Started stops, and every other state returns without doing anything.
			switch (get_state())
			{
				case StateCreated:
					throw global::haxe.lang.HaxeException.wrap(new global::momo.cs.errors.InvalidOperationException("Controller can not be stopped from current state"));

				case StateStarted:
					if (get_shouldLogLifecycle())
					{
						string message = global::momo.utils.FormatUtil.format("Stopping '{0}'", new Array<object>(new object[] { _controllerName }));
						if (_log._isEnabled)
						{
							global::momo.debug.Debug._logger.__log("[" + _log.tag + "] " + message, 8, new global::haxe.lang.DynamicObject(new int[] { 302979532, 1547539107, 1648581351 }, new object[] { "info", "xlog.Logger", "LogManager.hx" }, new int[] { 1981972957 }, new double[] { 111d }));
							_log.logException(null);
						}
					}

					// The stop token is cancelled before children stop and before onStop, so work
					// bound to get_stopToken sees the cancellation first.
					_stopToken.cancel();

					// stop children
					int index = 0;
					Array<object> children = _childControllers;
					while (index < children.length)
					{
						ControllerBase<TCanvas, TViewContext> child = (ControllerBase<TCanvas, TViewContext>)children[index];
						index++;
						// Children that are not in the Started state are left alone.
						if (child.get_state() == StateStarted)
						{
							child.stop();
						}
					}

					onStop();  // called after the child controllers have been stopped
					set_state(StateStopped);
					break;

				default:
					break;
			}
		}

		public virtual void Dispose()
		{
			// Created, ForceStarted and Disposed controllers are left as they are; Started ones
			// are stopped first and then disposed.
			if (get_state() == StateStarted)
			{
				stop();
			}
			if (get_state() == StateInitialized || get_state() == StateStopped)
			{
				if (get_shouldLogLifecycle())
				{
					string message = global::momo.utils.FormatUtil.format("Disposing '{0}'", new Array<object>(new object[] { _controllerName }));
					if (_log._isEnabled)
					{
						_log.logException(null);
					}
				}

				// removeController takes each child out of the list, so the loop always reads the
				// new first child and ends when the list is empty.
				while (_childControllers.length > 0)
				{
					removeController((ControllerBase<TCanvas, TViewContext>)_childControllers[0]);
				}

				_disposeToken.cancel();
				onDispose();

				global::momo.signals.SignalBase1<object> propertySignal = get_propertyHolder().propertySet;
				// Removes the onPropertySet listener that PropertyHolderFactory added to the
				// holder's signal.
				propertySignal.@remove(new global::haxe.lang.Closure(this, "onPropertySet", 2038254446));

				set_state(StateDisposed);
				// With the lazy holder gone, the controller must not be reused after disposal.
				_propertyStorageLazy = null;
			}
		}

		public virtual void addController(global::momo.system.controllers.IController child)
		{
			// The cast throws for IController types that are not this ControllerBase type. The
			// child is not initialized here, so it must already be initialized before a running
			// parent adds it.
			ControllerBase<TCanvas, TViewContext> controller = (ControllerBase<TCanvas, TViewContext>)child;
			controller.parent = this;
			_childControllers.push(controller);
			if (_propertyStorageLazy.isValueCreated)
			{
				// Only when this controller's holder already exists does the event dive into the
				// new child, so the child's holder links to this one.
				controller.dispatchDivingEvent(new PropertyDispatchEvent((object)null));
			}

			if (get_state() == StateForceStarted || get_state() == StateStarted)
			{
				controller.start();
			}
		}

		public virtual void removeController(global::momo.system.controllers.IController child)
		{
			ControllerBase<TCanvas, TViewContext> controller = (ControllerBase<TCanvas, TViewContext>)child;
			// stop would throw for a Created child, and Dispose on a Created child does nothing.
			if (controller.get_state() != StateCreated)
			{
				controller.stop();		// can be called when already stopped. See implementation of stop.
			}
			controller.Dispose();	// can be called when already disposed. See implementation of Dispose.

			controller.parent = null;
			_childControllers.@remove(controller);
		}

		/// <summary>
		/// Dispatches the event down through the controller hierarchy until the event is handled.
		/// </summary>
		/// <param name="e">The event that is dispatched.</param>
		/// <returns>`true` if the event has been handled. In other words it returns `false` when the event can be released.</returns>
		public virtual bool dispatchDivingEvent(global::core.controllers.infra.events.IEvent e)
		{
			// This controller handles the event first, then its children from last added to first;
			// the first true ends the dispatch. The base handleEvent always returns false, so a
			// PropertyDispatchEvent reaches the whole subtree.
			if (handleEvent(e))
			{
				return true;
			}
			for (int index = _childControllers.length - 1; index >= 0; index--)
			{
				ControllerBase<TCanvas, TViewContext> controller = (ControllerBase<TCanvas, TViewContext>)_childControllers[index];
				if (controller.dispatchDivingEvent(e))
				{
					return true;
				}
			}
			return false;
		}

		public virtual void onPropertySet(PropertyDispatchEvent @event)
		{
			// Subscribed to the holder's propertySet signal, so a property change dives from this
			// controller down the tree.
			dispatchDivingEvent(@event);
		}

		/// <summary>
		/// This method is called on initialization of the controller.
		/// At this stage the controller should be initialized and can listen to the events/property changes.
		/// </summary>
		public virtual void onInitialize()
		{
			// Thrown when a subclass does not override the hook. initialize, start, stop and
			// Dispose call the four hooks, so each one needs an override.
			throw global::haxe.lang.HaxeException.wrap(new global::momo.cs.errors.CsException("Method `ControllerBase::onInitialize` is abstract and should be overriden.", (global::momo.cs.errors.CsException)null));
		}

		/// <summary>
		/// Called after the initialization and indicates that the controller has been added to the hierarchy (but not the display list) and started to operate.
		/// </summary>
		public virtual void onStart()
		{
			throw global::haxe.lang.HaxeException.wrap(new global::momo.cs.errors.CsException("Method `ControllerBase::onStart` is abstract and should be overriden.", (global::momo.cs.errors.CsException)null));
		}

		public virtual void onStop()
		{
			throw global::haxe.lang.HaxeException.wrap(new global::momo.cs.errors.CsException("Method `ControllerBase::onStop` is abstract and should be overriden.", (global::momo.cs.errors.CsException)null));
		}

		public virtual void onDispose()
		{
			throw global::haxe.lang.HaxeException.wrap(new global::momo.cs.errors.CsException("Method `ControllerBase::onDispose` is abstract and should be overriden.", (global::momo.cs.errors.CsException)null));
		}

		/// <summary>
		/// Allows for ViewController to declare its viewContext here.
		/// `viewContext` variable is filled before this call, so it can be accessed easily
		/// </summary>
		public virtual void onViewContextChanged(TViewContext viewContext)
		{
		}

		/// <summary>
		/// Handles an event. On a property dispatch event the property holder is linked to the parent's property holder.
		/// </summary>
		/// <param name="e">The event to handle.</param>
		/// <returns>`true` if the event has been handled. In other words it returns `false` when the event can be released.</returns>
		public virtual bool handleEvent(global::core.controllers.infra.events.IEvent e)
		{
			PropertyDispatchEvent propertyEvent = (object)e as PropertyDispatchEvent;
			if (propertyEvent != null)
			{
				if (parent != null)
				{
					// A child's holder gets its parent's holder as parentPropertyHolder.
					get_propertyHolder().parentPropertyHolder = parent.get_propertyHolder();
				}
				else if (_propertyStorageLazy.isValueCreated)
				{
					get_propertyHolder().parentPropertyHolder = null;
				}
			}

			return false;
		}

		public virtual void removeAndAdd(ControllerBase<TCanvas, TViewContext> oldController, ControllerBase<TCanvas, TViewContext> newController)
		{
			// Either controller may be null; the old one is removed before the new one is added.
			if (oldController != null)
			{
				removeController(oldController);
			}
			if (newController != null)
			{
				addController(newController);
			}
		}

		// <<<<< Getters >>>>>

		public virtual PropertyHolder get_propertyHolder()
		{
			return (PropertyHolder)_propertyStorageLazy.get_value();
		}

		public virtual bool get_shouldLogLifecycle()
		{
			// Returns true; subclasses override it to skip the lifecycle log messages.
			return true;
		}

		public virtual TViewContext get_viewContext()
		{
			return _viewContext;
		}
		public virtual TViewContext set_viewContext(TViewContext value)
		{
			_viewContext = value;
			return value;
		}

		public virtual int get_state()
		{
			return _state;
		}
		public virtual int set_state(int value)
		{
			_state = value;
			return value;
		}

		public virtual global::hxasync.cancellation.CancellationToken get_stopToken()
		{
			// _stopToken is null until the first start, so this is only valid after start.
			return _stopToken.get_token();
		}

		public virtual bool get_hasFastInitialization()
		{
			return false;
		}
	}

	/// <summary>
	/// The zero-argument function the lazy value calls to create a controller's PropertyHolder,
	/// with the controller's onPropertySet already subscribed to its propertySet signal.
	/// </summary>
	public class PropertyHolderFactory<TCanvas, TViewContext> : global::haxe.lang.Function
	{
		public ControllerBase<TCanvas, TViewContext> _controller;

		public PropertyHolderFactory(ControllerBase<TCanvas, TViewContext> controller) : base(0, 0)
		{
			_controller = controller;
		}

		public override object __hx_invoke0_o()
		{
			PropertyHolder pStorage = new PropertyHolder();
			global::momo.signals.SignalBase1<object> propertySignal = pStorage.propertySet;
			global::haxe.lang.Function listener = new global::haxe.lang.Closure(_controller, "onPropertySet", 2038254446);
			// Slots are written directly. With no slot at all, the listener becomes the single
			// slot. With one single slot, that slot moves into a new array and the listener is
			// pushed. With an existing array, the listener is pushed. A fresh holder takes the
			// first path, leaving _slots null.
			if (propertySignal._slots == null)
			{
				if (propertySignal._singleSlot == null)
				{
					propertySignal._singleSlot = new global::momo.signals.SignalSlot<object>((object)listener, false);
				}
				else
				{
					propertySignal._slots = new Array<object>(new object[] { propertySignal._singleSlot });
					propertySignal._singleSlot = null;
				}
			}
			if (propertySignal._slots != null)
			{
				propertySignal._slots.push(new global::momo.signals.SignalSlot<object>((object)listener, false));
			}
			return pStorage;
		}
	}
}
