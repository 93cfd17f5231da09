/*
 * Fade overlay widget. It owns a FadeSceneObjectBG child that draws the darkened quad. One flag,
 * set through set_fadeEnabled, drives the child's visibility, this node's Disabled state and its
 * input handling. While the flag is on, wheel events are accepted here instead of being
 * dispatched, every event raised on the node is accepted by that node, and each Update resizes the
 * touchable area to the fade rectangle.
 */
namespace evtero.ext.scene {
	using Evtero;

	using Evtero.Components;

	using Evtero.Events;

	using Evtero.Graphics;

	using Evtero.Graphics.Batching;

	using Evtero.Graphics.States;

	using Evtero.MVC;

	using Evtero.Models;

	using Evtero.Scene.V3;

	using Evtero.Scene.V3.Widgets;

	using evtero.ext.scene;

	using evtero.ext.scene._FadeSceneObject;

	public class FadeSceneObject : WidgetNode {
		
		public FadeSceneObject(Evtero.Game game,double fade) : base(game, 0) {
			this._bg = null;
			this._enabled = false;
			this._bg = new evtero.ext.scene._FadeSceneObject.FadeSceneObjectBG(game, fade);
			this.AddChild(this._bg);
			// Called after the child is added, because it sets that child's visibility.
			this.set_fadeEnabled(true);
			{
				this.EventOccured += this.onEventOccured;
			}
			
		}
		
		public bool _enabled;
		
		public evtero.ext.scene._FadeSceneObject.FadeSceneObjectBG _bg;
		
		public override void DispatchEvent(Evtero.Events.Event e) {
			if ((this.get_fadeEnabled()) && ((( ( e as global::Evtero.Events.WheelEvent ) )) is global::Evtero.Events.WheelEvent)) {
				e.Accept();
			}
			else {
				base.DispatchEvent(e);
			}
			
		}
		
		public override void Update(Evtero.GameTime time,Evtero.Models.TransformModel transformModel,params Evtero.Models.AbstractModel[] customModels) {
			base.Update(time, transformModel, customModels);
			if (this._enabled) {
				Evtero.Rectangle rect = default(Evtero.Rectangle);
				// This is the child's own rectangle, or the current projection when that rectangle
				// is unset.
				rect = this.get_fadeRectangle().ToRectangle();
				this.TouchableArea = rect;
			}
			
		}
		
		public virtual void onEventOccured(Evtero.Scene.V3.ContainerNode node,Evtero.Events.Event @event) {
			if (this._enabled) {
				@event.Accept(((Evtero.Events.IEventListener) (node) ));
			}
			
		}
		
		public virtual double set_fade(double value) {
			this._bg.fade = value;
			return value;
		}
		
		public virtual Evtero.RectangleF get_fadeRectangle() {
			return this._bg.get_fadeRectangle();
		}
		
		public virtual bool get_fadeEnabled() {
			return this._enabled;
		}
		
		public virtual bool set_fadeEnabled(bool value) {
			this._enabled = value;
			this.Disabled = ! (value);
			((Evtero.Components.GameComponent) (this._bg) ).Visible = value;
			return value;
		}
	}
	
}
