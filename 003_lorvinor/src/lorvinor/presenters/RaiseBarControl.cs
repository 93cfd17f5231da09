/*
 * Drives a raise slider: RaiseBarControl extends SlideBarControl with a value label, three
 * intermediate amount labels and an all-in button, and plays table sounds as the value moves. show
 * switches the bar's state machine, fills the intermediate labels from the value list and passes
 * the list to the base class. valueChanged and the all-in animation both format their text through
 * valueToString, which also switches the value container between its value and all_in states.
 */
using System;
using System.Collections.Generic;
using lorvinor.sound;
using lorvinor.utils;
using lorvinor.presenters;
using lorvinor.data;
using lorvinor.data.dto;
using sydenor.common.ui;
using Evtero.Content;


using lorvinor.sound;
using lorvinor.utils;
using sydenor.common.ui;
using evtero.ext.utils;
using Evtero;
using momo.system;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;

using haxe.lang;


namespace lorvinor.presenters {
	public class RaiseBarControl : global::lorvinor.presenters.SlideBarControl
	{
		static RaiseBarControl()
		{
			// Positions of the three intermediate labels as fractions of the value list;
			// initItermidiateLabels turns them into indices.
			global::lorvinor.presenters.RaiseBarControl.INTERMIDIATE_VALUES = new global::Array<double>(new double[]{0.15, 0.53, 0.89});
			// Used as the duration of the all-in animation from the current position to the last
			// index.
			global::lorvinor.presenters.RaiseBarControl.ALL_IN_ANIM_DURATION = 500;
		}
		
		
		/// <summary>
		/// Finds label1 to label3 in that order into _labels, subscribes the all-in button, and
		/// adds _pointerFilter to the root node's event filters. dispose removes only the click
		/// handler.
		/// </summary>
		public RaiseBarControl( global::Evtero.Scene.V3.ControlNode rootNode, global::lorvinor.sound.GameTableSounds gameSounds) : base(rootNode)
		{
			this._gameSounds = gameSounds;
			this._valueTxt = ((global::Evtero.Scene.V3.AbstractNode) (rootNode) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("valueTxt");
			this._labels = new global::Array<object>();
			int labelCounter = 0;
			while (( labelCounter < 3 )) {
				int labelIndex = labelCounter++;
				string labelId = global::haxe.lang.Runtime.concat("label", global::haxe.lang.Runtime.toString(( labelIndex + 1 )));
				global::Evtero.Scene.V3.BitmapTextNode label = ((global::Evtero.Scene.V3.AbstractNode) (rootNode) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>(labelId);
				this._labels.push(label);
			}
			
			this._valueContainer = ((global::Evtero.Scene.V3.AbstractNode) (rootNode) ).FindById<global::Evtero.Scene.V3.ControlNode>("labelValue");
			this._allInButton = ((global::Evtero.Scene.V3.AbstractNode) (rootNode) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnAllIn");
			global::Evtero.Scene.V3.Widgets.ButtonNode allInButton = this._allInButton;
			((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (allInButton) ).Clicked += new global::System.Action(this.onAllInButtonClicked);
			this._pointerFilter = new global::momo.system.PointerEventFilter();
			global::System.Collections.Generic.List<global::Evtero.Events.IEventFilter> eventFilters = ((global::Evtero.Scene.V3.ContainerNode) (rootNode) ).EventFilters;
			eventFilters.Add(((global::Evtero.Events.IEventFilter) (this._pointerFilter) ));
		}
		
		
		public static global::Array<double> INTERMIDIATE_VALUES;
		
		public static int ALL_IN_ANIM_DURATION;
		
		public global::Array<object> _labels;
		
		public global::Evtero.Scene.V3.ControlNode _valueContainer;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _allInButton;
		
		public global::Evtero.Scene.V3.BitmapTextNode _valueTxt;
		
		public global::evtero.ext.utils.ProgressAnimator _progressAnimator;
		
		public global::lorvinor.sound.GameTableSounds _gameSounds;
		
		public global::momo.system.PointerEventFilter _pointerFilter;
		
		
		public virtual global::Evtero.Scene.V3.ControlNode getRaiseBar()
		{
			return this._container;
		}
		
		
		/// <summary>
		/// For each label the index is ceil((count - 1) * ratio). With 10 values that gives 9 *
		/// 0.15 = 1.35 → 2, 9 * 0.53 = 4.77 → 5, and 9 * 0.89 = 8.01 → 9. Labels are shown only
		/// when there are more than two values; with two or fewer, all three are hidden and the
		/// computed index is not used.
		/// </summary>
		public virtual void initItermidiateLabels(global::Array<double> values)
		{
			int labelCounter = 0;
			while (( labelCounter < 3 )) {
				int labelIndex = labelCounter++;
				global::Evtero.Scene.V3.BitmapTextNode label = ((global::Evtero.Scene.V3.BitmapTextNode) (this._labels[labelIndex]) );
				double ratio = global::lorvinor.presenters.RaiseBarControl.INTERMIDIATE_VALUES[labelIndex];
				int valueIndex = ((int) (global::System.Math.Ceiling(( ( values.length - 1 ) * ratio ))) );
				double labelValue = 0;
				if ((values.length > 2)) {
					labelValue = values[valueIndex];
					((global::Evtero.Components.GameComponent) (label) ).Visible = true;
					string labelText = global::lorvinor.utils.TextUtils.amountToShortString(labelValue, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<bool>));
					global::Evtero.Utils.EditedLine labelLine = ((global::Evtero.Scene.V3.TextRendererNode) (label) ).EditedLine;
					labelLine.Text = ((string) (labelText) );
				}
				else  {
					((global::Evtero.Components.GameComponent) (label) ).Visible = false;
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Animates the scale bar from its current numeric value to the last index. The model
		/// selects the last index at once, not when the animation ends.
		/// </summary>
		public virtual void onAllInButtonClicked()
		{
			global::Evtero.IFramePulse framePulse = ((global::Evtero.Scene.V3.ControlNode) (this._scaleBar) ).FramePulse;
			float startValue = 0;
			global::Evtero.Utils.Numeric numeric = this._scaleBar.Numeric;
			startValue = ((float) (numeric.Value) );
			// The closure refers to onProgressValueChanged by name, so renaming that method breaks
			// the animation callback.
			global::haxe.lang.Function onProgress = new global::haxe.lang.Closure(this, "onProgressValueChanged", 1068753807);
			this._progressAnimator = new global::evtero.ext.utils.ProgressAnimator(framePulse, ((double) (startValue) ), onProgress, default(global::haxe.lang.Function), default(global::haxe.lang.Function));
			this._progressAnimator.animate(this._model.get_lastIndex(), global::lorvinor.presenters.RaiseBarControl.ALL_IN_ANIM_DURATION);
			this._model.selectValueAtIndex(this._model.get_lastIndex());
		}
		
		
		/// <summary>
		/// Called on each animation step. The bar gets the raw fractional value while the label
		/// shows the value at the rounded index, so 4.6 displays the value at index 5.
		/// </summary>
		public virtual void onProgressValueChanged(double value)
		{
			int index = global::Math.round(value);
			global::Evtero.Utils.Numeric numeric = this._scaleBar.Numeric;
			numeric.Value = ((float) (value) );
			string valueText = this.valueToString(this._model.getValueAtIndex(index));
			global::Evtero.Utils.EditedLine valueLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._valueTxt) ).EditedLine;
			valueLine.Text = ((string) (valueText) );
		}
		
		
		/// <summary>
		/// A missing currentIndex defaults to 0. The labels are filled before the base class
		/// receives the values.
		/// </summary>
		public override void show(global::Array<double> values, global::haxe.lang.Null<int> currentIndex)
		{
			int index = ( currentIndex.hasValue? currentIndex.value:0 );
			this._container.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("show")) ));
			this.initItermidiateLabels(values);
			base.show(values, new global::haxe.lang.Null<int>(index, true));
		}
		
		
		public override void hide()
		{
			base.hide();
			this._gameSounds.stopSound("raiseBarMove");
			this._container.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("hide")) ));
		}
		
		
		/// <summary>
		/// The move sound plays only when the displayed text changes, so moves within the same
		/// formatted amount stay silent. At all-in the text stays empty, so repeated calls there do
		/// not replay the move sound.
		/// </summary>
		public override void valueChanged(double value)
		{
			base.valueChanged(value);
			string previousText = default(string);
			global::Evtero.Utils.EditedLine previousLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._valueTxt) ).EditedLine;
			previousText = ((string) (previousLine.Text) );
			string valueText = this.valueToString(value);
			global::Evtero.Utils.EditedLine valueLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._valueTxt) ).EditedLine;
			valueLine.Text = ((string) (valueText) );
			if ( !(string.Equals(previousText, valueText)) ) {
				this._gameSounds.playSound("raiseBarMove", default(global::haxe.lang.Null<bool>));
			}
			
		}
		
		
		/// <summary>
		/// Has side effects. At the model's last value it plays the all-in sound, switches the
		/// container to all_in and returns an empty string. Otherwise it switches to value and
		/// returns the short amount text.
		/// </summary>
		public virtual string valueToString(double value)
		{
			string text = string.Empty;
			bool isAllIn = ( this._model.get_lastValue() == value );
			if (isAllIn) {
				this._gameSounds.playSound("raiseBarMoveToAllin", default(global::haxe.lang.Null<bool>));
				this._valueContainer.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("all_in")) ));
			}
			else  {
				this._valueContainer.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("value")) ));
				text = global::lorvinor.utils.TextUtils.amountToShortString(value, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<bool>));
			}
			
			return text;
		}
		
		
		/// <summary>
		/// Removes the all-in click handler added in the constructor.
		/// </summary>
		public override void dispose()
		{
			global::Evtero.Scene.V3.Widgets.ButtonNode allInButton = this._allInButton;
			((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (allInButton) ).Clicked -= new global::System.Action(this.onAllInButtonClicked);
		}
		
		
		
	}
	
	
}
