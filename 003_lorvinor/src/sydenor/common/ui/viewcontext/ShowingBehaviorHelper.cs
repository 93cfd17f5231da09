namespace sydenor.common.ui.viewcontext
{
	/// <summary>
	/// The pieces a showing behaviour is built from. Each returns the disposable that undoes it;
	/// the ones that put something between the view and the shown node hand a new child setter to
	/// the builder, so the shown node ends up inside them. Durations are in milliseconds.
	/// </summary>
	public class ShowingBehaviorHelper : global::haxe.lang.HxObject
	{
		public static global::sydenor.common.ui.viewcontext.ShowingBehaviorBuilder build(global::Evtero.Scene.V3.ContainerNode view, global::Evtero.Scene.V3.AbstractNode child)
		{
			return new global::sydenor.common.ui.viewcontext.ShowingBehaviorBuilder(view, child);
		}
		
		
		/// <summary>
		/// Wraps the child in a node of its own, the one scaling acts on, and reports it through
		/// setChild.
		/// </summary>
		public static global::System.IDisposable animationObject(global::Evtero.Scene.V3.ContainerNode view, global::Evtero.Scene.V3.AbstractNode child, global::haxe.lang.Function setChild)
		{
			global::Evtero.Scene.V3.ContainerNode animation = new global::Evtero.Scene.V3.ContainerNode(view.Game, 0);
			animation.AddChild(child);
			setChild.__hx_invoke1_o(0.0, animation);
			return new global::Evtero.Utils.DisposableSource(() => animation.RemoveChild(child, global::Evtero.Components.ComponentRemoveMode.Remove));
		}
		
		
		/// <summary>
		/// Scales the node from scaleFrom to scaleTo with an elastic ease; disposing stops it.
		/// </summary>
		public static global::System.IDisposable scale(global::Evtero.Scene.V3.AbstractNode node, global::Evtero.IFramePulse framePulse, global::sydenor.common.ui.viewcontext.ScaleSettings scaleSettings)
		{
			global::evtero.ext.utils.Animator animator = new global::evtero.ext.utils.Animator(framePulse);
			node.TransformModel.Scale = new global::Evtero.Vector2D(((float) (scaleSettings.scaleFrom) ), ((float) (scaleSettings.scaleFrom) ));
			animator.linearInterpolation(scaleSettings.duration, scaleSettings.scaleFrom, scaleSettings.scaleTo, new global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper_setScale_Fun(node), ( (( global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper_scale_107__Fun.__hx_current != null )) ? (global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper_scale_107__Fun.__hx_current) : (global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper_scale_107__Fun.__hx_current = new global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper_scale_107__Fun()) ));
			return animator;
		}
		
		
		/// <summary>
		/// The shown node goes into the snapshot view as a view of its own (the views behind it
		/// are drawn from a snapshot); disposing removes it with removeMode.
		/// </summary>
		public static global::System.IDisposable snapshot(global::sydenor.common.ui.controls.SnapshotBackSceneObject snapshotBack, global::haxe.lang.Function replaceSetChild, global::Evtero.Components.ComponentRemoveMode removeMode)
		{
			global::Evtero.Scene.V3.AbstractNode[] added = new global::Evtero.Scene.V3.AbstractNode[1];
			replaceSetChild.__hx_invoke1_o(0.0, new global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper_snapshot_Fun(snapshotBack, added));
			return new global::Evtero.Utils.DisposableSource(() =>
			{
				if (( added[0] != null ))
				{
					snapshotBack.removeView(added[0], new global::haxe.lang.Null<global::Evtero.Components.ComponentRemoveMode>(removeMode, true));
					added[0] = null;
				}
				
			});
		}
		
		
		/// <summary>
		/// Puts a dimming layer behind the shown node: onCreated gets the layer (the builder
		/// places it with the setter it had), the shown node then goes into the layer. The dim
		/// starts at fadeFrom and goes to fadeTo (both times fadeCoefficient) with the same ease as
		/// scaling, when the settings animate. Disposing stops the animation and takes the node out
		/// of the layer with removeMode (Remove when none is given).
		/// </summary>
		public static global::System.IDisposable fade(global::Evtero.Game game, global::Evtero.IFramePulse framePulse, global::haxe.lang.Function onCreated, global::haxe.lang.Function replaceSetChild, global::sydenor.common.ui.viewcontext.FadeSettings fadeSettings, global::haxe.lang.Null<global::Evtero.Components.ComponentRemoveMode> removeMode)
		{
			global::Evtero.Components.ComponentRemoveMode mode = ( (removeMode.hasValue) ? (removeMode.@value) : (global::Evtero.Components.ComponentRemoveMode.Remove) );
			double from = ( fadeSettings.fadeFrom * fadeSettings.fadeCoefficient );
			double to = ( fadeSettings.fadeTo * fadeSettings.fadeCoefficient );
			global::evtero.ext.scene.FadeSceneObject fadeSceneObject = new global::evtero.ext.scene.FadeSceneObject(game, ( (fadeSettings.animate) ? (from) : (to) ));
			onCreated.__hx_invoke1_o(0.0, fadeSceneObject);
			global::Evtero.Scene.V3.AbstractNode[] added = new global::Evtero.Scene.V3.AbstractNode[1];
			replaceSetChild.__hx_invoke1_o(0.0, new global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper_fade_Fun(fadeSceneObject, added));
			global::evtero.ext.utils.Animator animator = new global::evtero.ext.utils.Animator(framePulse);
			if (fadeSettings.animate)
			{
				animator.linearInterpolation(fadeSettings.duration, from, to, new global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper_setFade_Fun(fadeSceneObject), ( (( global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper_fade_143__Fun.__hx_current != null )) ? (global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper_fade_143__Fun.__hx_current) : (global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper_fade_143__Fun.__hx_current = new global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper_fade_143__Fun()) ));
			}
			
			return new global::Evtero.Utils.DisposableSource(() =>
			{
				animator.Dispose();
				if (( added[0] != null ))
				{
					fadeSceneObject.RemoveChild(added[0], mode);
					added[0] = null;
				}
				
			});
		}
		
		
	}
	
	
	public class ShowingBehaviorHelper_setScale_Fun : global::haxe.lang.Function
	{
		public ShowingBehaviorHelper_setScale_Fun(global::Evtero.Scene.V3.AbstractNode node) : base(1, 0)
		{
			this.node = node;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			float s = ((float) (( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (__fn_float1) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) )) );
			this.node.TransformModel.Scale = new global::Evtero.Vector2D(s, s);
			return null;
		}
		
		
		public global::Evtero.Scene.V3.AbstractNode node;
	}
	
	
	public class ShowingBehaviorHelper_setFade_Fun : global::haxe.lang.Function
	{
		public ShowingBehaviorHelper_setFade_Fun(global::evtero.ext.scene.FadeSceneObject fadeSceneObject) : base(1, 0)
		{
			this.fadeSceneObject = fadeSceneObject;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			this.fadeSceneObject.set_fade(( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (__fn_float1) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) ));
			return null;
		}
		
		
		public global::evtero.ext.scene.FadeSceneObject fadeSceneObject;
	}
	
	
	public class ShowingBehaviorHelper_snapshot_Fun : global::haxe.lang.Function
	{
		public ShowingBehaviorHelper_snapshot_Fun(global::sydenor.common.ui.controls.SnapshotBackSceneObject snapshotBack, global::Evtero.Scene.V3.AbstractNode[] added) : base(1, 0)
		{
			this.snapshotBack = snapshotBack;
			this.added = added;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			this.added[0] = ((global::Evtero.Scene.V3.AbstractNode) (__fn_dyn1) );
			this.snapshotBack.addView(this.added[0]);
			return null;
		}
		
		
		public global::sydenor.common.ui.controls.SnapshotBackSceneObject snapshotBack;
		
		public global::Evtero.Scene.V3.AbstractNode[] added;
	}
	
	
	public class ShowingBehaviorHelper_fade_Fun : global::haxe.lang.Function
	{
		public ShowingBehaviorHelper_fade_Fun(global::evtero.ext.scene.FadeSceneObject fadeSceneObject, global::Evtero.Scene.V3.AbstractNode[] added) : base(1, 0)
		{
			this.fadeSceneObject = fadeSceneObject;
			this.added = added;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			this.added[0] = ((global::Evtero.Scene.V3.AbstractNode) (__fn_dyn1) );
			this.fadeSceneObject.AddChild(this.added[0]);
			return null;
		}
		
		
		public global::evtero.ext.scene.FadeSceneObject fadeSceneObject;
		
		public global::Evtero.Scene.V3.AbstractNode[] added;
	}
}
