/*
 * Reads the parallel projection rectangle from a game's render support; the class holds no state,
 * so only the static getCurrentProjection does real work.
 */
using Evtero;
using Evtero.Graphics;
using Evtero.Graphics.States;

namespace evtero.ext
{
	public sealed class GameExtensions : haxe.lang.HxObject
	{
		/// <summary>
		/// Skips the shared constructor body; __hx_createEmpty uses it to get an instance without
		/// running initialisation, which is empty here anyway.
		/// </summary>
		public    GameExtensions(haxe.lang.EmptyObject empty){
		}
		
		
		public    GameExtensions() {
			global::evtero.ext.GameExtensions.__hx_ctor_evtero_ext_GameExtensions(this);
		}
		
		
		public static   void __hx_ctor_evtero_ext_GameExtensions(global::evtero.ext.GameExtensions __temp_me151) {
		}
		
		
		/// <summary>
		/// Despite the name, this reads the render support's DefaultProjectionState, so it returns
		/// that state's ParallelProjection rather than any projection applied later.
		/// </summary>
		public static   Evtero.RectangleF getCurrentProjection(Evtero.Game game) {
			Evtero.Graphics.States.ProjectionDescription result = default(Evtero.Graphics.States.ProjectionDescription);
			Evtero.Graphics.States.ProjectionState state = default(Evtero.Graphics.States.ProjectionState);
			state = game.RenderSupport.DefaultProjectionState;
			result = state.Description;
			Evtero.RectangleF projection = result.ParallelProjection;
			return projection;
		}
		
		
		public static   object __hx_createEmpty() {
			return new global::evtero.ext.GameExtensions(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static   object __hx_create(global::Array arr) {
			return new global::evtero.ext.GameExtensions();
		}
		
		
	}
}
