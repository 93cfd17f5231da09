/*
 * Draws a debug text overlay: each frame it asks an IDebugDisplay for its colored lines and
 * renders them top to bottom, starting at offsetX, with one TextLineRenderer per line. The
 * constructor takes the content manager out of the owned resource and ties it to this component's
 * lifetime. OnInitialize then loads one glyph map through that manager, builds get_maxLines()
 * renderers that share it, and creates the vertex-color effect. Draw uses both the renderers and
 * the effect, so it must not run before OnInitialize.
 */
using System;
using haxe.lang;
namespace sydenor.common{
	public class DebugConsoleComponent : global::Evtero.Scene.V3.AbstractNode
	{
		public    DebugConsoleComponent(global::Evtero.Game game, global::sydenor.common.debuginfo.IDebugDisplay debugDisplay, global::sydenor.common.resources.OwnedResource<object> ownedContentMgr, string fontName) : base(((global::Evtero.Game) (game) ))
		{
			this.offsetX = 0;
			this._fontName = ((string) (fontName) );
			this._debugDisplay = ((global::sydenor.common.debuginfo.IDebugDisplay) (debugDisplay) );
			// Keeps only the manager inside the owned resource. The wrapper itself is not stored.
			this._contentManager = ((global::Evtero.Content.IHierarchicContentManager) (((global::Evtero.Content.IHierarchicContentManager) (ownedContentMgr.resource) )) );
			((global::Evtero.Game) (game) ).DisposeCollector.Add<global::Evtero.Content.IContentManager>(((object) (this) ), ((global::Evtero.Content.IContentManager) (this._contentManager) ));
		}
		
		
		/// <summary>
		/// Horizontal start shared by every line. The constructor sets it to 0, and Draw reads it
		/// fresh each frame.
		/// </summary>
		public    int offsetX;
		
		public    global::sydenor.common.debuginfo.IDebugDisplay _debugDisplay;
		
		/// <summary>
		/// Set in OnInitialize and pushed as the effect for every line drawn in Draw.
		/// </summary>
		public    global::Evtero.Graphics.Effect _effect;
		
		public    global::Evtero.Content.IContentManager _contentManager;
		
		public    string _fontName;
		
		/// <summary>
		/// Holds TextLineRenderer objects created in OnInitialize. Line i in Draw always uses the
		/// renderer at index i.
		/// </summary>
		public    global::Array<object> _fonts;
		
		public override   void Draw(global::Evtero.GameTime time, global::Evtero.Graphics.RenderSupport renderSupport)
		{
			global::Evtero.Graphics.Batching.BatchStateManager batchStateManager = ((global::Evtero.Graphics.Batching.BatchStateManager) (renderSupport.BatchStateManager) );
			global::Evtero.Graphics.States.BlendState blendState = ((global::Evtero.Graphics.States.BlendState) (renderSupport.BlendStatesManager.AlphaBlend) );
			// Alpha blending and the vertex-color effect apply only to the text. PopStates below
			// restores the earlier state before base.Draw, so child nodes are not drawn under
			// these settings.
			batchStateManager.PushStates(((global::Evtero.Graphics.States.BlendState) (blendState) ), null, null, null, null, ((global::Evtero.Graphics.Effect) (this._effect) ));
			global::Array<object> lines = ((global::Array<object>) (this._debugDisplay.getDebugLines()) );
			global::Evtero.Vector2D pos = new global::Evtero.Vector2D(((float) (this.offsetX) ), 0f);
			{
				int lineIndex = 0;
				int lineCount = lines.length;
				while (( lineIndex < lineCount )) {
					int i = lineIndex++;
					global::sydenor.common.debuginfo.LineWithColor line = ((global::sydenor.common.debuginfo.LineWithColor) (lines[i]) );
					// Renderers are reused every frame by index. The number created in
					// OnInitialize therefore bounds how many lines have a renderer of their own.
					global::Evtero.Renderers.TextLineRenderer font = ((global::Evtero.Renderers.TextLineRenderer) (this._fonts[i]) );
					// The text is replaced on every frame, so a renderer keeps no line content
					// between draws.
					font.Text = ((string) (line.text) );
					font.Draw(pos, ((global::Evtero.Vector2D) (global::Evtero.Vector2D.Zero) ), ((global::Evtero.Matrix2D) (global::Evtero.Matrix2D.Identity) ), line.color, ((global::Evtero.Graphics.Batching.IQuadBatch) (renderSupport.QuadBatch) ));
					// Each line moves down by the height of the text just drawn. With heights 12
					// and 14, three lines land at Y 0, 12 and 26, all at X = offsetX.
					pos = new global::Evtero.Vector2D(pos.X, ((float) (((float) (pos.Y) ) + ((float) (font.TextBounds.Height) ))) );
				}
			}
			renderSupport.BatchStateManager.PopStates();
			base.Draw(((global::Evtero.GameTime) (time) ), ((global::Evtero.Graphics.RenderSupport) (renderSupport) ));
		}
		
		
		protected override   void OnInitialize()
		{
			base.OnInitialize();
			// One slot per line the display says it can show; DebugDisplayStub, for example, gives
			// 10.
			this._fonts = ((global::Array<object>) (new global::Array<object>(((object[]) (new global::Evtero.Renderers.TextLineRenderer[this._debugDisplay.get_maxLines()])))) );
			// The font is loaded once by name through the owned content manager and then shared by
			// all renderers.
			global::Evtero.Text.AbstractGlyphMap glyphMap = ((global::Evtero.Text.AbstractGlyphMap) (((object) (this._contentManager.Load(typeof(global::Evtero.Text.BitmapGlyphMap), ((string) (this._fontName) ))) )) );
			{
				int fontIndex = 0;
				int fontCount = this._fonts.length;
				while (( fontIndex < fontCount )) {
					int i = fontIndex++;
					global::Evtero.Renderers.TextLineRenderer renderer = ((global::Evtero.Renderers.TextLineRenderer) (new global::Evtero.Renderers.TextLineRenderer()) );
					renderer.UseKerning = ((bool) (false) );
					renderer.UseAdvance = ((bool) (true) );
					renderer.LetterSpacing = ((float) (1) );
					renderer.GlyphMap = ((global::Evtero.Text.AbstractGlyphMap) (glyphMap) );
					this._fonts[i] = ((object) (renderer) );
				}
			}
			// Created after the renderers, from the render support of the base node.
			this._effect = ((global::Evtero.Graphics.Effect) (new global::Evtero.Graphics.VertexColor(((global::Evtero.Graphics.RenderSupport) (base.RenderSupport) ))) );
		}
		
		
		protected override   void Dispose(bool disposing)
		{
			{
				// Base disposal runs first. The content manager is then disposed only when
				// disposing is true.
				base.Dispose(((bool) (disposing) ));
			}
			if (( disposing )) {
				((global::System.IDisposable) (this._contentManager) ).Dispose();
			}
		}
		
	}
}
