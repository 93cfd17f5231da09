using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	/// <summary>
	/// Gives the two tutorial bots their names and pictures from ftueData: bot 1 at seat 2 and
	/// bot 2 at seat 3. The user's seat gets its info in addPlayers.
	/// </summary>
	public class FtueFixedGameTableController_updateBotsMainInfo_528__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_updateBotsMainInfo_528__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			global::lorvinor.serverpopup.FtueData ftueData = this.me.ftueData;
			this.me._gameScene.updatePlayerMainInfo(this.me.createCyteDexer(ftueData.tBot1Name, ftueData.tBot1Name, ftueData.tBot1Id, ftueData.tBot1Url), 2);
			this.me._gameScene.updatePlayerMainInfo(this.me.createCyteDexer(ftueData.tBot2Name, ftueData.tBot2Name, ftueData.tBot2Id, ftueData.tBot2Url), 3);
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
}
