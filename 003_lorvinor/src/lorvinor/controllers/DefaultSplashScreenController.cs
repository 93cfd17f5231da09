/*
 * Shows a DefaultSplashScreen while the controller runs. onInitialize builds it once through the
 * UI factory, onStart adds it to the canvas, and onStop removes it in Dispose mode.
 */
using System;
using haxe.lang;
namespace lorvinor.controllers
{
    /// <summary>
    /// Keeps the plain splash screen on its canvas while it runs.
    /// </summary>
    public class DefaultSplashScreenController : global::sm.shared.UIControllerBase
    {
        public global::lorvinor.presenters.DefaultSplashScreen _splash;
        public DefaultSplashScreenController(global::sm.shared.UIFactory uiFactory) : base(uiFactory, null)
        {
        }
        public override void onInitialize()
        {
            // The splash is only created here, so onStart depends on onInitialize having run
            // first. Otherwise it would add a null node.
            this._splash = this._uiFactory.createAndInitialize<global::lorvinor.presenters.DefaultSplashScreen>(typeof(global::lorvinor.presenters.DefaultSplashScreen));
        }
        public override void onStart()
        {
            this._canvas.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._splash) ));
        }
        public override void onDispose()
        {
        }
        public override void onStop()
        {
            this._canvas.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this._splash) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
        }
    }
}
