/*
 * Drives a slider made of a progress bar and a draggable button, both found by id under a root
 * node. Drag distance is mapped to an index into a list of values held in a SlideBarModel. The
 * constructor measures how far the button travels between the bar's minimum and maximum, which
 * gives the track length and direction. show loads the values, sets the bar's range and computes
 * pixels per index. Touch, move and up events on the button then update the bar, select an index
 * and emit the chosen value through onChange. show has to run before dragging, since it sets the
 * step that converts pixels to indices.
 */
using Evtero;
using Evtero.Fsm;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
namespace lorvinor.presenters {
	/// <summary>
	/// A two-case enum. getTag returns the case name by index from __hx_constructs, so the array
	/// order must match the index passed to each static instance.
	/// </summary>
	public class ScrollDirection : haxe.lang.Enum {
		
		public ScrollDirection(int index) : base(index) {
		}
		
		
		public static readonly string[] __hx_constructs = new string[]{"VERTICAL", "HORISONTAL"};
		public static readonly global::lorvinor.presenters.ScrollDirection VERTICAL = new global::lorvinor.presenters.ScrollDirection(0);
		
		public static readonly global::lorvinor.presenters.ScrollDirection HORISONTAL = new global::lorvinor.presenters.ScrollDirection(1);
		
		public override string getTag() {
			return global::lorvinor.presenters.ScrollDirection.__hx_constructs[this.index];
		}
		
	}
	public class SlideBarControl {
		
		public SlideBarControl(global::Evtero.Scene.V3.ControlNode rootNode) {
			this._scrollDirection = lorvinor.presenters.ScrollDirection.VERTICAL;
			this._model = new global::lorvinor.models.SlideBarModel();
			this.onChange = momo.signals._Signal1.Signal1_Impl_._new<double>();
			this._container = rootNode;
			this._scaleBar = rootNode.FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("scaleBar");
			this._scrollButton = rootNode.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnValue");
			// Subscribed here and removed only by dispose.
			this._scrollButton.EventOccured += new global::System.Action<global::Evtero.Scene.V3.ContainerNode, global::Evtero.Events.Event>(this.scrollButtonEvent);
			this.initScrollLimits();
		}
		
		
		/// <summary>
		/// Measures the track by moving the bar to Min and then to Max. World transforms are
		/// recomputed after each move before the button's position is read.
		/// </summary>
		public virtual void initScrollLimits() {
			{
				global::Evtero.Utils.Numeric arg0 = this._scaleBar.Numeric;
				float _g = 0f;
				global::Evtero.Utils.Numeric _this = this._scaleBar.Numeric;
				_g = _this.Min;
				arg0.Value = _g;
			}
			{
				global::Evtero.Models.TransformModel _this1 = this._scaleBar.TransformModel;
				global::Evtero.Models.TransformModel arg01 = null;
				global::Evtero.Scene.V3.AbstractNode _this2 = this._scaleBar.Parent;
				arg01 = _this2.TransformModel;
				// Recomputing here makes the button position read next reflect the value just set.
				_this1.CalculateWorldParams(arg01);
			}
			global::Evtero.Vector2D _g1;
			_g1 = new global::Evtero.Vector2D();
			{
				global::Evtero.Models.TransformModel _this3 = this._scrollButton.TransformModel;
				_g1 = _this3.Position;
			}
			{
				global::Evtero.Utils.Numeric arg02 = this._scaleBar.Numeric;
				float _g2 = 0f;
				global::Evtero.Utils.Numeric _this4 = this._scaleBar.Numeric;
				_g2 = _this4.Max;
				arg02.Value = _g2;
			}
			{
				global::Evtero.Models.TransformModel _this5 = this._scaleBar.TransformModel;
				global::Evtero.Models.TransformModel arg03 = null;
				global::Evtero.Scene.V3.AbstractNode _this6 = this._scaleBar.Parent;
				arg03 = _this6.TransformModel;
				_this5.CalculateWorldParams(arg03);
			}
			global::Evtero.Vector2D _g3;
			_g3 = new global::Evtero.Vector2D();
			{
				global::Evtero.Models.TransformModel _this7 = this._scrollButton.TransformModel;
				_g3 = _this7.Position;
			}
			int _g4 = 0;
			double _g5 = 0;
			{
				// The travel on each axis is the absolute difference between the two positions,
				// floored to whole pixels.
				double _g6 = _g1.X - _g3.X;
				_g5 = global::System.Math.Abs(_g6);
			}
			{
				double _g7 = global::System.Math.Floor(_g5);
				_g4 = ((int) (_g7) );
			}
			int _g8 = 0;
			double _g9 = 0;
			{
				double _g10 = _g1.Y - _g3.Y;
				_g9 = global::System.Math.Abs(_g10);
			}
			{
				double _g11 = global::System.Math.Floor(_g9);
				_g8 = ((int) (_g11) );
			}
			// Example: a button at (10, 200) at Min and (10, 40) at Max gives a size of (0, 160),
			// so the slider is treated as vertical.
			this._progressSize = new global::Evtero.Size(_g4, _g8);
			// Any vertical travel selects VERTICAL; only a zero height gives HORISONTAL. The bar
			// is left at Max here, and show resets its values.
			if (this._progressSize.Height > 0) {
				this._scrollDirection = lorvinor.presenters.ScrollDirection.VERTICAL;
			}
			else {
				this._scrollDirection = lorvinor.presenters.ScrollDirection.HORISONTAL;
			}
		}
		
		
		public virtual double get_currentValue() {
			return this._model.currentValue;
		}
		
		
		public virtual void scrollButtonEvent(global::Evtero.Scene.V3.ContainerNode node, global::Evtero.Events.Event @event) {
			// An accepted touch starts a drag and remembers the bar value it began from. Each move
			// is then measured from that start rather than accumulated.
			if (((global::Evtero.Events.Event) (@event) is global::Evtero.Events.TouchEvent) && @event.IsAccepted) {
				global::Evtero.Utils.Numeric _this = this._scaleBar.Numeric;
				this._startProgress = _this.Value;
				this._isScrolling = true;
			}
			else if (((global::Evtero.Events.Event) (@event) is global::Evtero.Events.MoveEvent)) {
				if (this._isScrolling) {
					global::Evtero.Events.MoveEvent moveEvent = ( ( global::Evtero.Events.MoveEvent )@event );
					int dx = 0;
					{
						int x = 0;
						{
							global::Evtero.Point _this1;
							_this1 = new global::Evtero.Point();
							global::Evtero.Input.Touch _this2 = moveEvent.MoveTouch;
							_this1 = _this2.Location;
							x = _this1.X;
						}
						int x1 = 0;
						{
							global::Evtero.Point _this3;
							_this3 = new global::Evtero.Point();
							global::Evtero.Input.Touch _this4 = moveEvent.Touch;
							_this3 = _this4.Location;
							x1 = _this3.X;
						}
						// The offset runs from Touch's location to MoveTouch's location.
						dx = x - x1;
					}
					int dy = 0;
					{
						int y = 0;
						{
							global::Evtero.Point _this5;
							_this5 = new global::Evtero.Point();
							global::Evtero.Input.Touch _this6 = moveEvent.MoveTouch;
							_this5 = _this6.Location;
							y = _this5.Y;
						}
						int y1 = 0;
						{
							global::Evtero.Point _this7;
							_this7 = new global::Evtero.Point();
							global::Evtero.Input.Touch _this8 = moveEvent.Touch;
							_this7 = _this8.Location;
							y1 = _this7.Y;
						}
						dy = y - y1;
					}
					int diff = 0;
					if (this._scrollDirection == lorvinor.presenters.ScrollDirection.HORISONTAL) {
						diff = dx;
					}
					else {
						// The vertical offset is negated, so a drag toward smaller Y raises the
						// value.
						diff = -dy;
					}
					// Example: with _step 40 and a start of 1, a 50-pixel drag toward smaller Y
					// gives 1 + 1.25 = 2.25, which rounds to index 2.
					double progressInc = ((double) (diff) ) / this._step;
					double progress_unsafe = this._startProgress + progressInc;
					int index = global::Math.round(progress_unsafe);
					double _g = 0;
					double _this9 = this._model.get_lastIndex();
					// Clamps the index to the range 0 to lastIndex. The bar itself is given the
					// unclamped progress.
					_g = global::System.Math.Min(((double) (index) ), _this9);
					index = ((int) (_g) );
					index = ((int) (global::System.Math.Max(((double) (index) ), 0)) );
					global::Evtero.Utils.Numeric _this10 = this._scaleBar.Numeric;
					_this10.Value = ((float) (progress_unsafe) );
					this.valueChanged(this._model.getValueAtIndex(index));
				}
			}
			else if (((global::Evtero.Events.Event) (@event) is global::Evtero.Events.UpEvent)) {
				// Ends the drag and unchecks the button.
				this._isScrolling = false;
				this._scrollButton.Checked = false;
			}
			
		}
		
		
		/// <summary>
		/// Re-derives the selected index by rounding the bar's current value, then emits the value
		/// it was given.
		/// </summary>
		public virtual void valueChanged(double value) {
			float _g = 0f;
			global::Evtero.Utils.Numeric _this = this._scaleBar.Numeric;
			_g = _this.Value;
			this._model.selectValueAtIndex(global::Math.round(((double) (_g) )));
			this.onChange.emit(value);
		}
		
		
		public virtual void show(global::Array<double> values, haxe.lang.Null<int> currentIndex) {
			// A null index defaults to the first value.
			int _currentIndex = ((currentIndex.hasValue) ? (currentIndex.value) : (0));
			this.isShown = true;
			this._model.update(values);
			global::Evtero.Utils.Numeric arg0 = this._scaleBar.Numeric;
			float arg01 = 0f;
			float arg11 = ((float) (_currentIndex) );
			float arg2 = 0f;
			arg2 = this._model.get_lastIndex();
			// Sets the bar's numbers to 0, the current index and the model's last index.
			arg0.SetValues(arg01, arg11, arg2);
			this._model.selectValueAtIndex(_currentIndex);
			double totalWidth = 0;
			if (this._scrollDirection == lorvinor.presenters.ScrollDirection.VERTICAL) {
				totalWidth = ((double) (this._progressSize.Height) );
			}
			else {
				totalWidth = ((double) (this._progressSize.Width) );
			}
			float _g = 0f;
			global::Evtero.Utils.Numeric _this = this._scaleBar.Numeric;
			_g = _this.Max;
			// _step is pixels per index. Example: a 160-pixel vertical track with Max 4 gives 40.
			this._step = totalWidth / ((double) (_g) );
			// Emits the initial value, so onChange listeners fire on every show.
			this.valueChanged(this._model.currentValue);
		}
		
		
		public virtual void hide() {
			// Only clears the flag; nothing on screen is changed here.
			this.isShown = false;
		}
		
		
		/// <summary>
		/// Detaches the button handler added in the constructor.
		/// </summary>
		public virtual void dispose() {
			global::Evtero.Scene.V3.Widgets.ButtonNode _this1 = this._scrollButton;
			_this1.EventOccured -= new global::System.Action<global::Evtero.Scene.V3.ContainerNode, global::Evtero.Events.Event>(this.scrollButtonEvent);
		}
		
		
		public momo.signals.SignalBase1<double> onChange;
		
		public global::Evtero.Scene.V3.ControlNode _container;
		
		public global::Evtero.Scene.V3.Widgets.ProgressBarNode _scaleBar;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _scrollButton;
		
		public global::lorvinor.models.SlideBarModel _model;
		
		public double _step;
		
		public global::Evtero.Size _progressSize;
		
		public double _startProgress;
		
		public bool _isScrolling;
		
		public lorvinor.presenters.ScrollDirection _scrollDirection;
		
		public bool isShown;
		
	}
}
