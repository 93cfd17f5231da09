/*
 * Collects options for showing a child node in a container view and turns them into one
 * IDisposable. The constructor asks ShowingBehaviorHelper.animationObject for an animation node,
 * which comes back through a callback into _animationSceneObject, and records the helper's
 * disposable. scale, fadeFrom and snapshot only set flags and settings. show runs build, which
 * sets up the chosen effects around the animation node and adds the nodes to the view through a
 * swappable add-child function. It then wraps every collected disposable in a CompositeDisposable.
 */
using System;
namespace sydenor.common.ui.viewcontext {
	public class ShowingBehaviorBuilder {
		public ShowingBehaviorBuilder(global::Evtero.Scene.V3.ContainerNode view, global::Evtero.Scene.V3.AbstractNode child) {
			unchecked {
				{
					this._scale = false;
					this._snapshot = false;
					this._fade = false;
					this._disposables = momo.cs._CsList.CsList_Impl_._new<object>(default(global::haxe.lang.Null<int>));
				}
				
				this._view = view;
				// The helper reports the animation node through this callback. build reads
				// _animationSceneObject afterwards, so the node must have been delivered by then.
				haxe.lang.Function setChild = ((haxe.lang.Function) (new sydenor.common.ui.viewcontext.ShowingBehaviorBuilder_new_49__Fun(this)) );
				global::System.IDisposable animation = global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper.animationObject(view, child, setChild);
				// This is the first entry in _disposables, so the animation object is part of what
				// show's result disposes.
				this._disposables.push(animation);
				// The frame pulse is taken once here and is later used by both the scale and fade
				// helpers.
				this._framePulse = view.Game.FramePulse;
			}
		}
		
		
		public  global::Evtero.IFramePulse _framePulse;
		
		public  global::Evtero.Scene.V3.ContainerNode _view;
		
		/// <summary>
		/// Disposables gathered by the constructor, by build and by each add-child call; they are
		/// disposed together through the object that show returns.
		/// </summary>
		public  global::Array<object> _disposables;
		
		public  global::Evtero.Scene.V3.AbstractNode _animationSceneObject;
		
		public  bool _fade;
		
		public  bool _snapshot;
		
		public  bool _scale;
		
		public  global::sydenor.common.ui.viewcontext.FadeSettings _fadeSettings;
		
		public  global::sydenor.common.ui.viewcontext.ScaleSettings _scaleSettings;
		
		/// <summary>
		/// Only records the settings; nothing runs until show calls build.
		/// </summary>
		public virtual global::sydenor.common.ui.viewcontext.ShowingBehaviorBuilder scale(global::sydenor.common.ui.viewcontext.ScaleSettings scaleSettings) {
			unchecked {
				this._scale = true;
				this._scaleSettings = scaleSettings;
				return this;
			}
		}
		
		
		public virtual global::sydenor.common.ui.viewcontext.ShowingBehaviorBuilder fadeFrom(global::sydenor.common.ui.viewcontext.FadeSettings fadeSettings) {
			unchecked {
				this._fade = true;
				this._fadeSettings = fadeSettings;
				return this;
			}
		}
		
		
		public virtual global::sydenor.common.ui.viewcontext.ShowingBehaviorBuilder snapshot() {
			unchecked {
				this._snapshot = true;
				return this;
			}
		}
		
		
		/// <summary>
		/// Each call runs build again and appends to the same list, so a second call sets the
		/// effects up a second time.
		/// </summary>
		public virtual global::System.IDisposable show() {
			unchecked {
				this.build();
				return new global::evtero.utils.CompositeDisposable(this._disposables);
			}
		}
		
		
		public virtual void build() {
			unchecked {
				global::sydenor.common.ui.viewcontext.ShowingBehaviorBuilder _gthis = this;
				// A snapshot needs the view itself to be a SnapshotBackSceneObject; otherwise this
				// is null and the snapshot flag is ignored.
				global::sydenor.common.ui.controls.SnapshotBackSceneObject snapshotBackSceneObject = ( (( ((object) (this._view) ) is global::sydenor.common.ui.controls.SnapshotBackSceneObject )) ? ((global::sydenor.common.ui.controls.SnapshotBackSceneObject) ((object) (this._view) ) ) : default(global::sydenor.common.ui.controls.SnapshotBackSceneObject) );
				// One-element array holding the current add-child function. The snapshot and fade
				// helpers may swap it through their callbacks, and the final call below uses
				// whatever function is current at that point.
				haxe.lang.Function[] setChildAction = new haxe.lang.Function[]{((haxe.lang.Function) (new sydenor.common.ui.viewcontext.ShowingBehaviorBuilder_build_90__Fun(_gthis)) )};
				if (this._scale) {
					// Scale works on the animation node and is set up first, before any helper can
					// swap the add-child function.
					global::System.IDisposable scaleHandler = global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper.scale(this._animationSceneObject, this._framePulse, this._scaleSettings);
					this._disposables.push(scaleHandler);
				}
				
				if (( this._snapshot && ( snapshotBackSceneObject != default(global::sydenor.common.ui.controls.SnapshotBackSceneObject) ) )) {
					global::System.IDisposable snapshotHandler = global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper.snapshot(snapshotBackSceneObject, ((haxe.lang.Function) (new sydenor.common.ui.viewcontext.ShowingBehaviorBuilder_build_103__Fun(setChildAction)) ), global::Evtero.Components.ComponentRemoveMode.Remove);
					this._disposables.push(snapshotHandler);
				}
				
				if (this._fade) {
					// The function current before the fade is captured, so the fade node is added
					// through it even if the fade helper installs a new one for the animation
					// node.
					haxe.lang.Function setChild = setChildAction[0];
					evtero.ext.scene.FadeSceneObject[] fade = new evtero.ext.scene.FadeSceneObject[1];
					// The fade helper reports its FadeSceneObject through a callback into fade[0],
					// which is read on the next line.
					global::System.IDisposable fadeHandler = global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper.fade(this._view.Game, this._framePulse, ((haxe.lang.Function) (new sydenor.common.ui.viewcontext.ShowingBehaviorBuilder_build_117__Fun(fade)) ), ((haxe.lang.Function) (new sydenor.common.ui.viewcontext.ShowingBehaviorBuilder_build_120__Fun(setChildAction)) ), this._fadeSettings, ((global::haxe.lang.Null<global::Evtero.Components.ComponentRemoveMode>) (default(global::haxe.lang.Null<global::Evtero.Components.ComponentRemoveMode>)) ));
					setChild.__hx_invoke1_o(((double) (0) ), fade[0]);
					this._disposables.push(fadeHandler);
				}
				
				// Example: with fade only, the fade node goes through the original function, and
				// then the animation node goes through whatever function the fade installed. With
				// no effects, the animation node is added to the view directly.
				setChildAction[0].__hx_invoke1_o(((double) (0) ), this._animationSceneObject);
			}
		}
		
	}
}
