/*
 * Keeps a stack of views in which only the top view, _last, is a live child of _lastContainer.
 * Each view pushed over it moves the previous top under the render target _rtso, and the texture
 * node _tso is shown whenever _rtso holds any view. addView pushes; removeView pops the top,
 * bringing the most recently buried view back, or drops a buried one. Meanwhile OnChildAdded and
 * OnChildRemoved renumber the DrawOrder of direct children upward from _maxDrawOrder and restore
 * the original value on removal, and _rootDrawOrder saves _root's DrawOrder on each push so a pop
 * can put it back.
 */
using System;
using System.Linq;

using Autofac;

using Evtero;
using Evtero.Components;

using momo;
using momo.cs;
using momo.cs._CsType;
using momo.debug;
using momo.utils;

using xlog;

using haxe.lang;

namespace sydenor.common.ui.controls {
	public class SnapshotBackSceneObject : Evtero.Scene.V3.ContainerNode {
		/// <summary>
		/// Delegates to the main constructor with capacity 0.
		/// </summary>
		public SnapshotBackSceneObject(Evtero.Game game) : this(((Evtero.Game) (game) ), ((int) (0) )){
		}
		
		
		/// <summary>
		/// _maxDrawOrder starts at 0, so the first child added gets DrawOrder 1.
		/// </summary>
		public SnapshotBackSceneObject(Evtero.Game game, int capacity) : base(((Evtero.Game) (game) ), ((int) (capacity) )){
			unchecked {
				this._maxDrawOrder = ((int) (0) );
			}
		}
		
		
		/// <summary>
		/// One logger shared by all instances, assigned in the static constructor.
		/// </summary>
		public static xlog.Logger _log;
		
		static SnapshotBackSceneObject() {
			unchecked {
				{
					xlog.LogManager @__hx__this = null;
					if (xlog.LogManager._instance == null) {
						xlog.LogManager._instance = new xlog.LogManager();
					}
					@__hx__this = xlog.LogManager._instance;
					sydenor.common.ui.controls.SnapshotBackSceneObject._log = @__hx__this.getLogger("SnapshotBackSceneObject", default(haxe.lang.Null<int>));
				}
			}
		}
		
		
		/// <summary>
		/// Child left out of the draw-order bookkeeping; its DrawOrder is saved on each push and
		/// restored on each pop. This field, _rtso, _tso, _lastContainer and both order collections
		/// must be set before use, since no method here checks them for null.
		/// </summary>
		public Evtero.Scene.V3.ContainerNode _root;
		
		/// <summary>
		/// Parent of the buried views; its child count decides whether _tso is shown.
		/// </summary>
		public Evtero.Scene.V3.RenderTargetNode _rtso;
		
		public Evtero.Scene.V3.TextureNode _tso;
		
		/// <summary>
		/// Copies Children into a new list, so the caller holds a fixed snapshot that later
		/// AddChild or RemoveChild calls do not alter.
		/// </summary>
		public virtual System.Collections.Generic.List<Evtero.Scene.V3.AbstractNode> getChildren(Evtero.Scene.V3.AbstractNode @object) {
			return global::System.Linq.Enumerable.ToList<Evtero.Scene.V3.AbstractNode>(((System.Collections.Generic.IEnumerable<Evtero.Scene.V3.AbstractNode>) (@object.Children) ));
		}
		
		
		/// <summary>
		/// Container that holds the live top view.
		/// </summary>
		public Evtero.Scene.V3.ContainerNode _lastContainer;
		
		/// <summary>
		/// Current top view, or null when the stack is empty.
		/// </summary>
		public Evtero.Scene.V3.AbstractNode _last;
		
		/// <summary>
		/// Stack of _root DrawOrder values. addView pushes one each time it buries a view, and
		/// removeView pops one when it restores a buried view.
		/// </summary>
		public Array<int> _rootDrawOrder;
		
		/// <summary>
		/// Each child's DrawOrder from before OnChildAdded changed it, keyed by node, so
		/// OnChildRemoved can put it back.
		/// </summary>
		public haxe.ds.ObjectMap<object, int> _childrenDrawOrder;
		
		/// <summary>
		/// Highest DrawOrder handed out so far; each new child and each lifted _root takes the next
		/// value.
		/// </summary>
		public int _maxDrawOrder;
		
		/// <summary>
		/// Every child other than _root gets the next draw order, which places it above everything
		/// added before it.
		/// </summary>
		protected override void OnChildAdded(Evtero.Scene.V3.AbstractNode node) {
			unchecked {
				base.OnChildAdded(node);
				if (node == this._root) {
					return;
				}
				{
					haxe.IMap<object, int> this1 = this._childrenDrawOrder;
					Evtero.Components.GameComponent value = ((Evtero.Components.GameComponent) (node) );
					int drawOrder = ((Evtero.Components.GameComponent) (node) ).DrawOrder;
					Evtero.Components.GameComponent key = default(Evtero.Components.GameComponent);
					Evtero.Components.GameComponent key2 = value;
					// For nodes implementing momo.IEquatable, an existing key that equals the node
					// is reused, so equal but distinct nodes share one map entry. Any other node
					// is its own key.
					if (value is momo.IEquatable) {
						momo.IEquatable key1 = ((momo.IEquatable) (value) );
						object key_iterator = this1.keys();
						while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(key_iterator, "hasNext", 407283053, ((global::Array) (null) )))) {
							Evtero.Components.GameComponent key21 = ((Evtero.Components.GameComponent) (((object) (global::haxe.lang.Runtime.callField(key_iterator, "next", 1224901875, ((global::Array) (null) )))) ));
							momo.IEquatable key12 = ((momo.IEquatable) (key21) );
							if (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(key12, "equals", 1072885311, ((global::Array) (new global::Array<object>(new object[]{((object) (key1) )})) )))) {
								key2 = key21;
								break;
							}
						}
					}
					key = key2;
					value = key;
					// Stores the node's DrawOrder as it was before this call, replacing any value
					// already held for that key. Example: with _maxDrawOrder at 5, a node with
					// DrawOrder 2 is stored as 2 and set to 6.
					this1.@set(((Evtero.Components.GameComponent) (value) ), ((int) (drawOrder) ));
					int _g = this._maxDrawOrder += 1;
					((Evtero.Components.GameComponent) (node) ).DrawOrder = ((int) (_g) );
				}
			}
		}
		
		
		/// <summary>
		/// Reverses OnChildAdded: if the node has a stored draw order, that value is written back
		/// to the node and the entry is removed.
		/// </summary>
		protected override void OnChildRemoved(Evtero.Scene.V3.AbstractNode node, Evtero.Components.ComponentRemoveMode mode) {
			unchecked {
				base.OnChildRemoved(node, ((Evtero.Components.ComponentRemoveMode) (mode) ));
				if (node == this._root) {
					return;
				}
				bool containsChild = ((bool) (((bool) (false) )) );
				{
					haxe.IMap<object, int> this1 = this._childrenDrawOrder;
					Evtero.Components.GameComponent value = ((Evtero.Components.GameComponent) (node) );
					Evtero.Components.GameComponent key = default(Evtero.Components.GameComponent);
					Evtero.Components.GameComponent key2 = value;
					// Same key resolution as in OnChildAdded, repeated before each map access so
					// that equal nodes find the shared entry.
					if (value is momo.IEquatable) {
						momo.IEquatable key1 = ((momo.IEquatable) (value) );
						object key_iterator = this1.keys();
						while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(key_iterator, "hasNext", 407283053, ((global::Array) (null) )))) {
							Evtero.Components.GameComponent key21 = ((Evtero.Components.GameComponent) (((object) (global::haxe.lang.Runtime.callField(key_iterator, "next", 1224901875, ((global::Array) (null) )))) ));
							momo.IEquatable key12 = ((momo.IEquatable) (key21) );
							if (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(key12, "equals", 1072885311, ((global::Array) (new global::Array<object>(new object[]{((object) (key1) )})) )))) {
								key2 = key21;
								break;
							}
						}
					}
					key = key2;
					value = key;
					containsChild = this1.exists(((Evtero.Components.GameComponent) (value) ));
				}
				if (containsChild) {
					int prevDrawOrder = ((int) (((int) (0) )) );
					{
						haxe.IMap<object, int> this11 = this._childrenDrawOrder;
						Evtero.Components.GameComponent value1 = ((Evtero.Components.GameComponent) (node) );
						Evtero.Components.GameComponent key4 = default(Evtero.Components.GameComponent);
						Evtero.Components.GameComponent key5 = value1;
						if (value1 is momo.IEquatable) {
							momo.IEquatable key3 = ((momo.IEquatable) (value1) );
							object key_iterator1 = this11.keys();
							while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(key_iterator1, "hasNext", 407283053, ((global::Array) (null) )))) {
								Evtero.Components.GameComponent key23 = ((Evtero.Components.GameComponent) (((object) (global::haxe.lang.Runtime.callField(key_iterator1, "next", 1224901875, ((global::Array) (null) )))) ));
								momo.IEquatable key13 = ((momo.IEquatable) (key23) );
								if (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(key13, "equals", 1072885311, ((global::Array) (new global::Array<object>(new object[]{((object) (key3) )})) )))) {
									key5 = key23;
									break;
								}
							}
						}
						key4 = key5;
						value1 = key4;
						// The stored value is written back to the node before its entry is removed
						// from the map.
						prevDrawOrder = ((int) (this11.@get(((Evtero.Components.GameComponent) (value1) )).value) );
						((Evtero.Components.GameComponent) (node) ).DrawOrder = ((int) (prevDrawOrder) );
					}
					{
						haxe.IMap<object, int> this12 = this._childrenDrawOrder;
						Evtero.Components.GameComponent value2 = ((Evtero.Components.GameComponent) (node) );
						Evtero.Components.GameComponent key7 = default(Evtero.Components.GameComponent);
						Evtero.Components.GameComponent key8 = value2;
						if (value2 is momo.IEquatable) {
							momo.IEquatable key6 = ((momo.IEquatable) (value2) );
							object key_iterator2 = this12.keys();
							while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(key_iterator2, "hasNext", 407283053, ((global::Array) (null) )))) {
								Evtero.Components.GameComponent key24 = ((Evtero.Components.GameComponent) (((object) (global::haxe.lang.Runtime.callField(key_iterator2, "next", 1224901875, ((global::Array) (null) )))) ));
								momo.IEquatable key14 = ((momo.IEquatable) (key24) );
								if (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(key14, "equals", 1072885311, ((global::Array) (new global::Array<object>(new object[]{((object) (key6) )})) )))) {
									key8 = key24;
									break;
								}
							}
						}
						key7 = key8;
						value2 = key7;
						this12.@remove(((Evtero.Components.GameComponent) (value2) ));
					}
				}
				int children = ((int) (((int) (0) )) );
				global::System.Collections.Generic.List<Evtero.Scene.V3.AbstractNode> _g = this.getChildren(((Evtero.Scene.V3.AbstractNode) (this) ));
				children = ((int) (_g.Count) );
				// Once only one child is left, numbering restarts from _root's DrawOrder, so later
				// children again get values just above it.
				if (children == 1) {
					this._maxDrawOrder = ((int) (((Evtero.Components.GameComponent) (this._root) ).DrawOrder) );
				}
			}
		}
		
		
		/// <summary>
		/// Pushing a view first moves the current top view under _rtso with Remove, so it is kept
		/// rather than disposed, and shows the snapshot texture. The new view then becomes the live
		/// top.
		/// </summary>
		public virtual void addView(Evtero.Scene.V3.AbstractNode child) {
			unchecked {
				// When there is no current top, the new child simply becomes the top and nothing
				// is buried.
				if (this._last != default(Evtero.Scene.V3.AbstractNode)) {
					this._lastContainer.RemoveChild(((Evtero.Scene.V3.AbstractNode) (this._last) ), Evtero.Components.ComponentRemoveMode.Remove);
					this._rtso.AddChild(((Evtero.Scene.V3.AbstractNode) (this._last) ));
					// _tso is switched on, both Active and Visible, as soon as one view is buried.
					bool _g = ((Evtero.Components.GameComponent) (this._tso) ).Active = true;
					((Evtero.Components.GameComponent) (this._tso) ).Visible = _g;
					// The root's current DrawOrder is saved before it may be raised, so removeView
					// can restore it.
					this._rootDrawOrder.push(((int) (((Evtero.Components.GameComponent) (this._root) ).DrawOrder) ));
					int nodeCount = ((int) (((int) (0) )) );
					global::System.Collections.Generic.List<Evtero.Scene.V3.AbstractNode> _g1 = this.getChildren(((Evtero.Scene.V3.AbstractNode) (this) ));
					nodeCount = ((int) (_g1.Count) );
					// With more than one child, _root is lifted to the next draw order, which
					// places it above every child numbered so far.
					if (nodeCount > 1) {
						int _g2 = this._maxDrawOrder += 1;
						((Evtero.Components.GameComponent) (this._root) ).DrawOrder = ((int) (_g2) );
					}
				}
				this._last = child;
				// The new child becomes the live top. If _lastContainer is this node, OnChildAdded
				// also gives it a fresh draw order.
				this._lastContainer.AddChild(((Evtero.Scene.V3.AbstractNode) (this._last) ));
			}
		}
		
		
		/// <summary>
		/// Removes a view, disposing it unless nullMode gives another mode. Removing the top brings
		/// back the most recently buried view. Removing a buried view is accepted only if it is a
		/// direct child of _rtso, and it leaves _last unchanged.
		/// </summary>
		public virtual void removeView(Evtero.Scene.V3.AbstractNode child, haxe.lang.Null<Evtero.Components.ComponentRemoveMode> nullMode) {
			unchecked {
				Evtero.Components.ComponentRemoveMode mode = Evtero.Components.ComponentRemoveMode.Dispose;
				if (nullMode.hasValue) {
					mode = nullMode.value;
				}
				// An empty stack only produces a warning and returns, without treating it as an
				// error.
				if (this._last == default(Evtero.Scene.V3.AbstractNode)) {
					sydenor.common.ui.controls.SnapshotBackSceneObject._log.warn(((global::haxe.lang.Null<int>) (((global::haxe.lang.Null<int>) (new global::haxe.lang.Null<int>(524304, true)) ))), ((string) (global::momo.utils.FormatUtil.format("{0}: RemoveView: _last == null", new Array<object>(new object[]{((object) (this.Id) )}))) ), ((global::System.Exception) (default(global::System.Exception)) ));
					return;
				}
				// A child other than the top is logged as an error but still removed if a search
				// by reference finds it among _rtso's children; otherwise an
				// InvalidOperationException is thrown.
				if (this._last != child) {
					{
						xlog.Logger @__hx__this = sydenor.common.ui.controls.SnapshotBackSceneObject._log;
						string message = global::momo.utils.FormatUtil.format("{0}: RemoveView: only last child can be removed! _last is {1}, child is {2}", new Array<object>(new object[]{((object) (this.Id) ), ((object) (global::momo.cs._CsType.CsType_Impl_.getName<object>(global::momo.cs._CsType.CsType_Impl_.getType<object>(this._last))) ), ((object) (global::momo.cs._CsType.CsType_Impl_.getName<object>(global::momo.cs._CsType.CsType_Impl_.getType<object>(child))) )}));
						object e = default(object);
						if (@__hx__this._isEnabled) {
							global::momo.debug.Debug._logger.__log(global::Std.@string(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", @__hx__this.tag), "] "), message)), 2, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"error", "xlog.Logger", "LogManager.hx"}, new int[]{1981972957}, new double[]{97D}));
							@__hx__this.logException(e);
						}
					}
					Evtero.Scene.V3.AbstractNode childContainer = default(Evtero.Scene.V3.AbstractNode);
					Evtero.Scene.V3.AbstractNode _g = null;
					global::System.Collections.Generic.List<Evtero.Scene.V3.AbstractNode> x = this.getChildren(((Evtero.Scene.V3.AbstractNode) (this._rtso) ));
					{
						System.Func<Evtero.Scene.V3.AbstractNode, bool> checker = this.getFilter(((Evtero.Scene.V3.AbstractNode) (child) ));
						_g = global::System.Linq.Enumerable.FirstOrDefault<Evtero.Scene.V3.AbstractNode>(x, checker);
					}
					childContainer = ((Evtero.Scene.V3.AbstractNode) (((Evtero.Scene.V3.AbstractNode) (_g) )) );
					if (childContainer == default(Evtero.Scene.V3.AbstractNode)) {
						throw ((global::System.Exception) (global::haxe.lang.HaxeException.wrap(((object) (new momo.cs.errors.InvalidOperationException(((string) (global::momo.utils.FormatUtil.format(global::haxe.lang.Runtime.concat(("{0}: RemoveView: Only last child can be removed. _last is {1}, child is {2}. Tried to remove"), (" not last child, but it was not found")), new Array<object>(new object[]{((object) (this.Id) ), ((object) (global::momo.cs._CsType.CsType_Impl_.getName<object>(global::momo.cs._CsType.CsType_Impl_.getType<object>(this._last))) ), ((object) (global::momo.cs._CsType.CsType_Impl_.getName<object>(global::momo.cs._CsType.CsType_Impl_.getType<object>(child))) )}))) )) )) )) );
					}
					{
						xlog.Logger @__hx__this = sydenor.common.ui.controls.SnapshotBackSceneObject._log;
						string message1 = global::momo.utils.FormatUtil.format("{0}: RemoveView: removing not last child {1}, _last is still {2}", new Array<object>(new object[]{((object) (this.Id) ), ((object) (global::momo.cs._CsType.CsType_Impl_.getName<object>(global::momo.cs._CsType.CsType_Impl_.getType<object>(child))) ), ((object) (global::momo.cs._CsType.CsType_Impl_.getName<object>(global::momo.cs._CsType.CsType_Impl_.getType<object>(this._last))) )}));
						object e1 = default(object);
						if (@__hx__this._isEnabled) {
							global::momo.debug.Debug._logger.__log(global::Std.@string(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", @__hx__this.tag), "] "), message1)), 2, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"error", "xlog.Logger", "LogManager.hx"}, new int[]{1981972957}, new double[]{97D}));
							@__hx__this.logException(e1);
						}
					}
					// After the buried view is removed, _tso stays on only while other views
					// remain buried.
					this._rtso.RemoveChild(((Evtero.Scene.V3.AbstractNode) (childContainer) ), ((Evtero.Components.ComponentRemoveMode) (mode) ));
					bool _g1 = ((bool) (false) );
					bool enabled = ((bool) (((bool) (false) )) );
					int children = ((int) (((int) (0) )) );
					global::System.Collections.Generic.List<Evtero.Scene.V3.AbstractNode> _g2 = this.getChildren(((Evtero.Scene.V3.AbstractNode) (this._rtso) ));
					children = ((int) (_g2.Count) );
					enabled = children > 0;
					bool _g3 = ((Evtero.Components.GameComponent) (this._tso) ).Active = enabled;
					((Evtero.Components.GameComponent) (this._tso) ).Visible = _g1 = _g3;
				}
				else {
					// Top view removal: the given mode applies to the top view, while the view
					// brought back is moved with Remove so it survives.
					this._lastContainer.RemoveChild(((Evtero.Scene.V3.AbstractNode) (this._last) ), ((Evtero.Components.ComponentRemoveMode) (mode) ));
					global::System.Collections.Generic.List<Evtero.Scene.V3.AbstractNode> x1 = this.getChildren(((Evtero.Scene.V3.AbstractNode) (this._rtso) ));
					if (x1.Count > 0) {
						Evtero.Scene.V3.AbstractNode next = default(Evtero.Scene.V3.AbstractNode);
						int _g4 = ((int) (0) );
						{
							int x2 = ((int) (((int) (x1.Count) )) );
							_g4 = ((int) (((int) (((int) (x2) ) - ((int) (1) )) )) );
						}
						// The last entry of _rtso's children becomes the next top. Example, if
						// _rtso lists children in the order added: after pushing A, B and C,
						// removing C returns B to the live container and leaves A buried, so _tso
						// stays shown.
						next = ((Evtero.Scene.V3.AbstractNode) (x1[((int) (_g4) )]) );
						this._rtso.RemoveChild(((Evtero.Scene.V3.AbstractNode) (next) ), Evtero.Components.ComponentRemoveMode.Remove);
						bool _g5 = ((bool) (false) );
						bool enabled = ((bool) (((bool) (false) )) );
						int children = ((int) (((int) (0) )) );
						global::System.Collections.Generic.List<Evtero.Scene.V3.AbstractNode> _g6 = this.getChildren(((Evtero.Scene.V3.AbstractNode) (this._rtso) ));
						children = ((int) (_g6.Count) );
						enabled = children > 0;
						bool _g7 = ((Evtero.Components.GameComponent) (this._tso) ).Active = enabled;
						((Evtero.Components.GameComponent) (this._tso) ).Visible = _g5 = _g7;
						// Restores the _root DrawOrder saved by the matching addView.
						int _g8 = ((int) (this._rootDrawOrder.pop().value) );
						((Evtero.Components.GameComponent) (this._root) ).DrawOrder = ((int) (_g8) );
						int nodeCount = ((int) (((int) (0) )) );
						global::System.Collections.Generic.List<Evtero.Scene.V3.AbstractNode> _g9 = this.getChildren(((Evtero.Scene.V3.AbstractNode) (this) ));
						nodeCount = ((int) (_g9.Count) );
						// As in OnChildRemoved, a single remaining child resets numbering to just
						// above _root.
						if (nodeCount == 1) {
							this._maxDrawOrder = ((int) (((Evtero.Components.GameComponent) (this._root) ).DrawOrder) );
						}
						this._last = ((Evtero.Scene.V3.AbstractNode) (next) );
						this._lastContainer.AddChild(((Evtero.Scene.V3.AbstractNode) (this._last) ));
					}
					else {
						// No buried view remains, so the stack is empty and the next addView
						// buries nothing.
						this._last = default(Evtero.Scene.V3.AbstractNode);
					}
				}
			}
		}
		
		
		/// <summary>
		/// Predicate that compares by reference: the object casts rule out any overloaded == on the
		/// node types.
		/// </summary>
		public virtual System.Func<Evtero.Scene.V3.AbstractNode, bool> getFilter(Evtero.Scene.V3.AbstractNode child) {
			return new System.Func<Evtero.Scene.V3.AbstractNode, bool>((Evtero.Scene.V3.AbstractNode node) => {
				return ((object) (node) ) == ((object) (child) );
			});
		}
		
		
		/// <summary>
		/// The message is logged only when disposing is true; base.Dispose runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing) {
			unchecked {
				if (disposing) {
					{
						xlog.Logger @__hx__this = sydenor.common.ui.controls.SnapshotBackSceneObject._log;
						string message = global::momo.utils.FormatUtil.format("{0}: Disposing...", new Array<object>(new object[]{((object) (this.Id) )}));
						object e = default(object);
						if (@__hx__this._isEnabled) {
							global::momo.debug.Debug._logger.__log(global::Std.@string(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", @__hx__this.tag), "] "), message)), 8, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"info", "xlog.Logger", "LogManager.hx"}, new int[]{1981972957}, new double[]{111D}));
							@__hx__this.logException(e);
						}
					}
				}
				base.Dispose(disposing);
			}
		}
		
	}
}
