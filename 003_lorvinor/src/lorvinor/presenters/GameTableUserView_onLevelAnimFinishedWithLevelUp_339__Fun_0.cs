/*
 * Refreshes the level label text and the progress bar from the model, emits levelUp with the new
 * level and plays the newLevelNumber sound, then returns null.
 */
using haxe.lang;

namespace lorvinor.presenters
{
	public class GameTableUserView_onLevelAnimFinishedWithLevelUp_339__Fun_0 : global::haxe.lang.Function
	{
		public GameTableUserView_onLevelAnimFinishedWithLevelUp_339__Fun_0(global::lorvinor.presenters.GameTableUserView _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			string txt = global::Std.@string(((object) (this._g._model.level) ));
			global::Evtero.Utils.EditedLine __temp_expr1025 = (( global::Evtero.Scene.V3.TextRendererNode ) (this._g._levelTxt) ).EditedLine;
			__temp_expr1025.Text = txt;
			global::Evtero.Utils.Numeric __temp_expr1028 = this._g._levelProgress.Numeric;
			__temp_expr1028.Value = ((float) (this._g._model.levelProgress) );
			// The signal is emitted only after both widgets are updated, so listeners already see
			// the label and bar showing the new level.
			this._g.levelUp.emit(this._g._model.level);
			this._g._gameTableSound.playSound(@"newLevelNumber", default(global::haxe.lang.Null<bool>));
			return null;
		}
		
		
		public global::lorvinor.presenters.GameTableUserView _g;
		
	}
}
