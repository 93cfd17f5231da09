/*
 * Declares a league-logo view that differs from LeagueLogoDefaultView only in its static metadata,
 * which names "LeagueLogos/sceneLogoSpecialBonus.object". Construction is delegated unchanged to
 * the base class.
 */
using System;
using haxe.lang;

namespace lorvinor.presenters.leaguelogos {
    public class LeagueLogosSpecialBonusView : global::lorvinor.presenters.leaguelogos.LeagueLogoDefaultView {
        public static object __meta__;

        /// <summary>
        /// Runs once, before the type is first used, and builds the same nested DynamicObject
        /// layout as the other logo views. Only the path string differs.
        /// </summary>
        static LeagueLogosSpecialBonusView() {
            object a = new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"LeagueLogos/sceneLogoSpecialBonus.object", 0})}, new int[0], new double[0]);
            global::lorvinor.presenters.leaguelogos.LeagueLogosSpecialBonusView.__meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{a}, new int[0], new double[0]);
        }

        public LeagueLogosSpecialBonusView(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager) {
        }
    }
}
