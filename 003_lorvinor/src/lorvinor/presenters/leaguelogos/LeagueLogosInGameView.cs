/*
 * Declares the league logo view shown in game. It reuses all the logo behaviour of
 * LeagueLogoDefaultView and adds only static scene metadata.
 */
namespace lorvinor.presenters.leaguelogos {
	public class LeagueLogosInGameView : global::lorvinor.presenters.leaguelogos.LeagueLogoDefaultView {
		/// <summary>
		/// The metadata array holds the scene path "LeagueLogos/sceneLogoInGame.object" followed by
		/// 0. The integer keys are passed through unchanged and must stay as they are.
		/// </summary>
		static LeagueLogosInGameView() {
			object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"LeagueLogos/sceneLogoInGame.object", 0})}, new int[0], new double[0]);
			global::lorvinor.presenters.leaguelogos.LeagueLogosInGameView.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[0], new double[0]);
		}
		public LeagueLogosInGameView(Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager) {
		}
		public static object __meta__;
	}
}
