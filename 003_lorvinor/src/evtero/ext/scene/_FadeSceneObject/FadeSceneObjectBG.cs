using System;

namespace evtero.ext.scene._FadeSceneObject {
	using Evtero;

	using Evtero.Components;

	using Evtero.Graphics;

	using Evtero.Graphics.Batching;

	using Evtero.Graphics.States;

	using Evtero.MVC;

	using Evtero.Models;


	using Evtero.Scene.V3;

	using evtero.ext.scene._FadeSceneObject;


	/// <summary>
	/// fade is the alpha fraction. For example, 0.5 gives alpha 127 (255 × 0.5 = 127.5, truncated).
	/// Values outside 0..1 wrap in the byte cast rather than clamp.
	/// </summary>
	public class FadeSceneObjectBG : AbstractNode {
		
		/// <summary>
		/// A black quad of alpha fade over the fade rectangle: drawn with the vertex-colour effect
		/// on a white texture of its own, which it disposes.
		/// </summary>
		public FadeSceneObjectBG(Evtero.Game game,double fade) : base(game) {
			this.fade = fade;
			this._effect = game.RenderSupport.EffectFactory.CreateEffect(Evtero.Graphics.VertexColor.InterfaceMask);
			this._texture = new Evtero.Graphics.TextureManager(game.Platform.LoadingThreadEnvironment, game.GraphicsDevice).GetResource(new Evtero.Graphics.TextureDescription { Color = new Evtero.Color(((byte) (255) ), ((byte) (255) ), ((byte) (255) ), ((byte) (255) )), Size = new Evtero.Size(1, 1) });
		}
		
		public double fade;
		
		public Evtero.RectangleF _rectangle;
		
		public Evtero.Graphics.Effect _effect;
		
		public Evtero.Graphics.Texture2D _texture;
		
		public override void Draw(Evtero.GameTime time,Evtero.Graphics.RenderSupport renderSupport) {
			// The alpha blend and effect are pushed over the states in force and popped after
			// drawing, so they do not affect later draws.
			renderSupport.BatchStateManager.PushStates(renderSupport.BlendStatesManager.AlphaBlend, null, null, null, null, this._effect);
			Evtero.Graphics.Batching.IQuadBatch batch = renderSupport.QuadBatch;
			batch.BeginBatch(this._texture, 1);
			batch.AddQuad(this.get_fadeRectangle(), 0, 0, 0, 0, this.TransformModel.Origin, this.TransformModel.WorldTransform, new Evtero.Color(((byte) (0) ), ((byte) (0) ), ((byte) (0) ), ((byte) (((int) (( ( (double) (255) ) * this.fade )) )) )));
			renderSupport.BatchStateManager.PopStates();
		}
		
		protected override void Dispose(bool disposing) {
			// The texture is released only on an explicit dispose, not from a finalizer.
			if (disposing) {
				((Evtero.Disposable) (this._texture) ).Dispose();
			}
			
			base.Dispose(disposing);
		}
		
		public virtual Evtero.RectangleF get_fadeRectangle() {
			// An all-default rectangle means "unset" and falls back to the current projection, so
			// an explicit empty rectangle at the origin cannot be used.
			if (!this._rectangle.Equals(default(global::Evtero.RectangleF))) {
				return this._rectangle;
			}
			
			return GameExtensions.getCurrentProjection(this.Game);
		}
	}
	
}
