/*
 * Popup type that inherits all its behaviour from GatesPopup and adds only static metadata naming
 * one scene asset path.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters {
    public class GatesLoginPopup : GatesPopup {
        public static object __meta__;
        static GatesLoginPopup() {
            // The inner object holds one keyed array with the single scene path, and the outer
            // metadata object nests it under a second key.
            object a = new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"Popups/Transition/sceneSplashTransition3x2.object"})}, new int[0], new double[0]);
            __meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{a}, new int[0], new double[0]);
        }
        /// <summary>
        /// All three arguments go unchanged to the base constructor.
        /// </summary>
        public GatesLoginPopup(Evtero.Scene.V3.ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager, lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager, soundController) {
        }
    }
}
