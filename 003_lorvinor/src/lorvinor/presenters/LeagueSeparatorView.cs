/*
 * Shows one separator row in a scrolling league list: a league title plus an up, stay or down
 * state. The static constructor attaches metadata that names the scene asset. The instance
 * constructor runs `prepareProperties`, which stores the root's children as `Views` and caches the
 * root's bounding size as `ItemSize`. `initializeComponents` looks up the row and text nodes by
 * id, and it must run before `setData` because `setData` writes to `_txtLeague` and sends events
 * to `_leagueSeparatorItem`.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using haxe.lang;
using Evtero;
using Evtero.Components;
using Evtero.Content;
using Evtero.Events;
using Evtero.Scene.V3;
using Evtero.MVC;
using sydenor.common.ui;
using lorvinor.models;
namespace lorvinor.presenters
{
    public class LeagueSeparatorView : sydenor.common.ui.UIControl , IScrollItem, IDisposable
	{
        public static object __meta__;

        public List<GameComponent> _views;
        public Size _itemSize;
        public ControlNode _leagueSeparatorItem;
        public BitmapTextNode _txtLeague;

        static LeagueSeparatorView() {
			object sceneMeta = new DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"SelectTable/sceneLeagueSeparatorItem.object", 0})}, new int[0], new double[0]);
			__meta__ = new DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[0], new double[0]);
		}


		public LeagueSeparatorView(ContainerNode rootSceneObject, IHierarchicContentManager contentManager):base(rootSceneObject, contentManager){
			this.prepareProperties();
		}
        /// <summary>
        /// Returns the size captured at construction, not a live measurement.
        /// </summary>
        public Size ItemSize => this._get_ItemSize();
        private Size _get_ItemSize() {
			return this._itemSize;
		}


        public IReadOnlyList<GameComponent> Views => this._get_Views();
        private List<GameComponent> _get_Views() {
			return this._views;
		}
        
        
        public override void initializeComponents() {
			this._leagueSeparatorItem = this._sceneObject.FindById<ControlNode>("leagueSeparatorItem");
			// The text node is searched for under the separator node rather than under the root,
			// so it must be a descendant of `leagueSeparatorItem`.
			this._txtLeague = this._leagueSeparatorItem.FindById<BitmapTextNode>("txtLeague");
			
base.initializeComponents();
}
        
        
        public virtual void leagueSeparatorItem_Up() {
			this._leagueSeparatorItem.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}
        
        
        public virtual void leagueSeparatorItem_Stay() {
			this._leagueSeparatorItem.StateMachine.SendEvent(new ParamEvent<string>("stay"));
		}
        
        
        public virtual void leagueSeparatorItem_Down() {
			this._leagueSeparatorItem.StateMachine.SendEvent(new ParamEvent<string>("down"));
		}
        
        
        public virtual void setData(LeagueSeparatorModel model) {
			string _hx_local_0 = model.title;
			this._txtLeague.EditedLine.Text = _hx_local_0;
			// Status 1 sends "up" and 2 sends "stay". Any other value, such as 0 or 3, falls
			// through to "down".
			if (model.status == 1) {
				this.leagueSeparatorItem_Up();
			} else if (model.status == 2) {
				this.leagueSeparatorItem_Stay();
			
			} else {
				this.leagueSeparatorItem_Down();
			}
		}
        
        
        public virtual void prepareProperties() {
			List<GameComponent> _this = new List<GameComponent>();
			this._views = _this;
			// `Children` is copied with `ToList` before iterating, and `hasNext` and `next` are
			// invoked through dynamic runtime calls. Each child is cast to `GameComponent`, so a
			// child of another type throws `InvalidCastException`.
			object child_it = wrappers._CsList.CsList_Impl_.iterator<AbstractNode>(this._sceneObject.Children.ToList());
			while (Runtime.toBool(Runtime.callField(child_it, "hasNext", 407283053, ((Array) (null))))) {
				AbstractNode child = ((AbstractNode) (Runtime.callField(child_it, "next", 1224901875, ((Array) (null)))));
				this._views.Add(((GameComponent) (child)));
			}
			// The size is read once here, so later changes to the bounding rectangle are not
			// reflected in `ItemSize`.
			Rectangle this1 = this._sceneObject.BoundingRect;
			this._itemSize = this1.Size;
		}
	}
}
