/*
 * Builds the top panel view, puts it on the canvas and wires its buttons. The Facebook button is
 * forwarded as fbLoginClicked, while settings, support, rate-us and full screen go to the injected
 * logic objects. onInitialize must run before onStart, because onStart adds the view created
 * there. onStop undoes onStart, and onDispose disposes the view. Outside code fills the view
 * through setupData and setTotalChipsAmount. The settings popup runs as a child controller, and
 * its string result decides which outward signal fires.
 */
using System;
using haxe.lang;
namespace lorvinor.controllers
{
    /// <summary>
    /// The panel at the top of the lobby and the table: the player's chips and level and the
    /// menu. Its Facebook button and the settings popup's connect and sign-out are passed on to
    /// whoever shows the panel; settings, support, rate-us and full screen are handled here.
    /// </summary>
    public class TopPanelController : global::sm.shared.UIControllerBase
    {
        public global::lorvinor.presenters.TopPanelView _view;
        public global::lorvinor.logic.rateapp.IRateAppLogic _rateAppLogic;
        public global::lorvinor.controllers.facebook.fullscreenlogic.IToggleFullScreenLogic _fullScreenLogic;
        public global::lorvinor.controllers.TopPanelContext _context;
        public bool useOffset;
        public global::momo.signals.SignalBase0 fbLoginClicked;
        public global::momo.signals.SignalBase0 fbLoginFromSettings;
        public global::momo.signals.SignalBase0 logoutClicked;
        public global::sm.shared.ControllerFactory _controllerFactory;
        public global::lorvinor.logic.SupportPageLogic _supportPageLogic;
        /// <summary>
        /// The three outward signals are created here rather than in onInitialize, so an owner can
        /// subscribe to them right after construction.
        /// </summary>
        public TopPanelController(global::sm.shared.UIFactory uiFactory, global::lorvinor.logic.rateapp.IRateAppLogic rateAppLogic, global::lorvinor.controllers.facebook.fullscreenlogic.IToggleFullScreenLogic fullScreenLogic, global::sm.shared.ControllerFactory controllerFactory, global::lorvinor.logic.SupportPageLogic supportPageLogic) : base(uiFactory, null)
        {
            this._controllerFactory = controllerFactory;
            this._supportPageLogic = supportPageLogic;
            this._rateAppLogic = rateAppLogic;
            this._fullScreenLogic = fullScreenLogic;
            this.fbLoginClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
            this.fbLoginFromSettings = global::momo.signals._Signal0.Signal0_Impl_._new();
            this.logoutClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
        }
        public override void onInitialize()
        {
            // The view exists only after this call; onStart, onStop, onDispose, setupData and
            // setTotalChipsAmount all use it.
            this._view = this._uiFactory.createAndInitialize<global::lorvinor.presenters.TopPanelView>(typeof(global::lorvinor.presenters.TopPanelView));
        }
        public override void onStart()
        {
            this._canvas.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._view) ));
            // Each handler is wrapped in a Closure built from this object, the method name and its
            // field hash; onStop builds matching Closures with the same three values to take them
            // off again.
            this._view.fbLoginClicked.@add(new global::haxe.lang.Closure(this, "onFbLoginClicked", 1376390262));
            this._view.rateUsClicked.@add(new global::haxe.lang.Closure(this, "onRateUsClicked", 1590624005));
            this._view.fullScreenClicked.@add(new global::haxe.lang.Closure(this, "onFullScreenClicked", 1843196350));
            this._view.settingsClicked.@add(new global::haxe.lang.Closure(this, "onSettingsClicked", global::haxe.lang.FieldLookup.hash("onSettingsClicked")));
            this._view.supportClicked.@add(new global::haxe.lang.Closure(this, "onSupportClicked", global::haxe.lang.FieldLookup.hash("onSupportClicked")));
        }
        public override void onStop()
        {
            this._view.fbLoginClicked.@remove(new global::haxe.lang.Closure(this, "onFbLoginClicked", 1376390262));
            this._view.rateUsClicked.@remove(new global::haxe.lang.Closure(this, "onRateUsClicked", 1590624005));
            this._view.fullScreenClicked.@remove(new global::haxe.lang.Closure(this, "onFullScreenClicked", 1843196350));
            this._view.settingsClicked.@remove(new global::haxe.lang.Closure(this, "onSettingsClicked", global::haxe.lang.FieldLookup.hash("onSettingsClicked")));
            this._view.supportClicked.@remove(new global::haxe.lang.Closure(this, "onSupportClicked", global::haxe.lang.FieldLookup.hash("onSupportClicked")));
            // The view is taken off the canvas but kept, so a later onStart can add it back; only
            // onDispose destroys it.
            this._canvas.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this._view) ));
        }
        public override void onDispose()
        {
            ((global::Evtero.Components.GameComponent) (this._view) ).Dispose();
        }
        public virtual void setContext(global::lorvinor.controllers.TopPanelContext context)
        {
            this._context = context;
        }
        /// <summary>
        /// Property-style setter: it stores the flag and returns the same value, so the assignment
        /// can be used as an expression.
        /// </summary>
        public virtual bool set_useOffset(bool value)
        {
            return this.useOffset = value;
        }
        /// <summary>
        /// Chips and level from the user's data; a guest also gets the Facebook connect button.
        /// </summary>
        public virtual void setupData(global::lorvinor.data.providers.UserInfo userInfo, global::haxe.lang.Null<bool> isGuestUser)
        {
            this._view.setTotalChipsAmount(userInfo.TotalChips);
            // Without experience data the level display keeps what it showed before; only the
            // chips and the connect button are updated.
            if (( userInfo.experience != null ))
            {
                global::lorvinor.data.dto.PlayerExperienceDTO xp = userInfo.experience;
                // Progress is the level's points over its limit, with a double cast so it is not
                // integer division: 250 points of 1000 gives 0.25. A limit of 0 or less yields 0.0
                // instead of dividing by zero.
                this._view.setLevelInfo(xp.LevelRank, ( ( xp.LevelLimit > 0 ) ? ( ((double) (xp.LevelExPoints) ) / xp.LevelLimit ) : 0.0 ), userInfo.NextReward, xp.HourlyBonusIncreaseLevel);
            }
            // A null isGuestUser counts as not a guest, so the connect button is hidden.
            this._view.set_showConnectBtn(( isGuestUser.hasValue && isGuestUser.@value ));
        }
        public virtual void setTotalChipsAmount(double totalChips)
        {
            this._view.setTotalChipsAmount(totalChips);
        }
        public virtual void onFbLoginClicked()
        {
            this.fbLoginClicked.emit();
        }
        /// <summary>
        /// The settings popup shows over the panel's screen until it is closed; closed by its header's
        /// connect or sign-out, it raises fbLoginFromSettings or logoutClicked.
        /// </summary>
        public virtual void onSettingsClicked()
        {
            // The popup shares this panel's view context and is added as a child controller, so it
            // is attached under this one.
            global::lorvinor.controllers.popup.SettingsPopupController popup = this._controllerFactory.createEx<global::lorvinor.controllers.popup.SettingsPopupController>(typeof(global::lorvinor.controllers.popup.SettingsPopupController), null).withContext(this.get_viewContext()).build();
            this.addController(popup);
            global::hxasync.tools.AsyncCallStack.csWrap<string>(popup.get_result()).continueWith<object>(delegate (global::hxasync.Task<string> t) {
                // The popup is removed whatever the outcome, even when the task faulted or was
                // cancelled; only a normal result can fire a signal.
                this.removeController(popup);
                if (!( t.get_isFaulted() || t.get_isCancelled() ))
                {
                    string result = t.getResult();
                    // Any result other than these two strings emits nothing.
                    if (( result == "fbConnect" ))
                    {
                        this.fbLoginFromSettings.emit();
                    }
                    else if (( result == "signOut" ))
                    {
                        this.logoutClicked.emit();
                    }
                }
                // The continuation's own result is null; nothing here reads it.
                return null;
            }, null, null);
        }
        public virtual void onSupportClicked()
        {
            this._supportPageLogic.openSupportPage();
        }
        public virtual void onRateUsClicked()
        {
            this._rateAppLogic.openRateUsPage();
        }
        public virtual void onFullScreenClicked(bool fullScreen)
        {
            this._fullScreenLogic.toggleFullScreen();
        }
    }
}
