/*
 * Wraps the connect screen's two buttons and passes their clicks on as signals: btnConnect emits
 * facebookConnectClicked and btnPlayAsGuest emits playAsGuestClicked. initializeComponents looks
 * up the buttons, the constructor subscribes to them, and the first Dispose unsubscribes.
 */
using System;
using Evtero;
using Evtero.Components;
using sydenor.common.ui;
using Evtero.Content;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Events;
using momo.signals;

namespace lorvinor.presenters{
    public class FBConnectScreen : UIControl{
        public static object __meta__;
        public SignalBase0 facebookConnectClicked;
        public SignalBase0 playAsGuestClicked;
        public ButtonNode _btnConnect;
        public ButtonNode _btnPlayAsGuest;
        static FBConnectScreen() {
            object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"SplashScreen/sceneConnectFB@.object"})}, new int[]{}, new double[]{});
            global::lorvinor.presenters.FBConnectScreen.__meta__ = ((object)(new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[]{}, new double[]{})));
        }
        
        public FBConnectScreen(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager){
            // The signals are created before the button handlers are attached, so a click never
            // reaches an unset signal.
            this.playAsGuestClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
            this.facebookConnectClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
            // Subscribing here needs both buttons already found by initializeComponents, or the
            // field is still null.
            this._btnConnect.Clicked += this.onFacebookConnectBtnClicked;
            this._btnPlayAsGuest.Clicked += this.onPlayAsGuestBtnClicked;
        }
        
        public override void initializeComponents(){
            this._btnConnect = this._sceneObject.FindById<ButtonNode>("btnConnect");
            this._btnPlayAsGuest = this._sceneObject.FindById<ButtonNode>("btnPlayAsGuest");
            base.initializeComponents();
        }
        
        public virtual void onFacebookConnectBtnClicked(){
            this.facebookConnectClicked.emit();
        }
        
        public virtual void onPlayAsGuestBtnClicked(){
            this.playAsGuestClicked.emit();
        }
        
        protected override void Dispose(bool disposing){
            // The guard means repeated Dispose calls detach the handlers only once, while
            // base.Dispose runs every time.
            if ((!(this.IsDisposed))){
                this._btnConnect.Clicked -= this.onFacebookConnectBtnClicked;
                this._btnPlayAsGuest.Clicked -= this.onPlayAsGuestBtnClicked;
            }
            
            base.Dispose(disposing);
        }
        
        public override void SendEvent(Event e){
            base.SendEvent(e);
            // The screen accepts any event the base left unhandled, so every event sent here comes
            // back marked as accepted.
            if ((!(e.IsAccepted))){
                e.Accept(this);
            }
            
        }
    }
}
