/*
 * Declares a league-logo view that adds nothing to LeagueLogoDefaultView except static metadata
 * naming the scene asset "LeagueLogos/sceneLogoProfile.object". Its constructor hands the root
 * scene node and content manager straight to the base class.
 */
using System;
using haxe.lang;

namespace lorvinor.presenters.leaguelogos {
    public class LeagueLogosProfileView : global::lorvinor.presenters.leaguelogos.LeagueLogoDefaultView {
        public static object __meta__;

        static LeagueLogosProfileView() {
            // The metadata is nested: an outer DynamicObject holds this inner one, whose single
            // entry is a two-element array of the scene path and 0.
            object a = new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"LeagueLogos/sceneLogoProfile.object", 0})}, new int[0], new double[0]);
            global::lorvinor.presenters.leaguelogos.LeagueLogosProfileView.__meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{a}, new int[0], new double[0]);
        }

        public LeagueLogosProfileView(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager) {
        }
    }
}
