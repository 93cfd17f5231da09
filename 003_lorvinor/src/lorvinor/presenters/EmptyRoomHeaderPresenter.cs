/*
 * Presents an empty room header row in a scrolling list. Construction first measures the row from
 * the bounding size of the root node's first child and registers the presenter as its only view.
 * It then sends the header's state machine the empty event. Through IScrollItem, ItemSize and
 * Views give these values to the scroll container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evtero;
using Evtero.Components;
using Evtero.Content;
using sydenor.common.ui;
using Evtero.Scene.V3;
using Evtero.MVC;

namespace lorvinor.presenters{
    public class EmptyRoomHeaderPresenter : UIControl, IScrollItem, IDisposable{
        public static object __meta__;
        public List<GameComponent> _views;
        public Size _itemSize;
        public ControlNode _roomHeaderItem;
        public ControlNode _roomListOffset;
        public BitmapTextNode _unlockTxt;
        /// <summary>
        /// Fills __meta__ once per type, before any instance exists, with the scene path array
        /// built below.
        /// </summary>
        static EmptyRoomHeaderPresenter() {
            object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"SelectTable/sceneRoomHeaderItem@.object", 0})}, new int[]{}, new double[]{});
            global::lorvinor.presenters.EmptyRoomHeaderPresenter.__meta__ = ((object)(new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[]{}, new double[]{})));
        }
        
        /// <summary>
        /// Order matters: roomHeaderItem_Empty uses _roomHeaderItem, which initializeComponents
        /// must already have set before this body runs.
        /// </summary>
        public EmptyRoomHeaderPresenter(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager){
            this.prepareProperties();
            this.roomHeaderItem_Empty();
        }
        
        public Size ItemSize{
            get{
                return _get_ItemSize();
            }
        }
        
        
        public IReadOnlyList<GameComponent> Views{
            get{
                return _get_Views();
            }
        }
        
        
        public override void initializeComponents(){
            // The two lookups below search inside roomHeaderItem, so this node has to be found
            // first.
            this._roomHeaderItem = this._sceneObject.FindById<ControlNode>("roomHeaderItem");
            this._roomListOffset = this._roomHeaderItem.FindById<ControlNode>("roomListOffset");
            this._unlockTxt = this._roomHeaderItem.FindById<BitmapTextNode>("unlockTxt");
            base.initializeComponents();
        }
        
        public virtual void roomHeaderItem_Empty(){
            global::Evtero.Fsm.BaseState stateMachine = this._roomHeaderItem.StateMachine;
            // Puts the header into whatever state its state machine defines for the empty event.
            stateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("empty"));
        }
        
        public virtual void prepareProperties(){
            this._views = new List<GameComponent>();
            this._views.Add(this);
            // Only the first child is measured, and a root with no children makes children[0]
            // throw, so the scene must contain the item node.
            List<AbstractNode> children = this._sceneObject.Children.ToList<AbstractNode>();
            AbstractNode nodeItem = children[0];
            Rectangle bounds = nodeItem.BoundingRect;
            this._itemSize = bounds.Size;
        }
        
        private List<GameComponent> _get_Views(){
            return this._views;
        }
        
        
        private Size _get_ItemSize(){
            return this._itemSize;
        }
    }
}
