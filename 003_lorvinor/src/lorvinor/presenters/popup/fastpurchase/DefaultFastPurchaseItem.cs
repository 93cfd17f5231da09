/*
 * Declares a fast-purchase popup item control whose metadata names
 * "Popups/FastPurchase/sceneItem.object". During component initialization it finds the "contItems"
 * control node in its scene, then continues with the base UIControl initialization.
 */
using System;
using haxe.lang;

namespace lorvinor.presenters.popup.fastpurchase {
    public class DefaultFastPurchaseItem : global::sydenor.common.ui.UIControl {
        public static object __meta__;

        public  DefaultFastPurchaseItem(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager) {
        }

        static DefaultFastPurchaseItem() {
            // This array holds only the path, without the trailing 0 that the league-logo views
            // include.
            object a = new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/FastPurchase/sceneItem.object"})}, new int[0], new double[0]);
            global::lorvinor.presenters.popup.fastpurchase.DefaultFastPurchaseItem.__meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{a}, new int[0], new double[0]);
        }

        public global::Evtero.Scene.V3.ControlNode _contItems;

        public override void initializeComponents() {
            // The lookup runs before base.initializeComponents(), so _contItems is already
            // assigned when the base initialization runs.
            this._contItems = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("contItems");
            base.initializeComponents();
        }
    }

}
