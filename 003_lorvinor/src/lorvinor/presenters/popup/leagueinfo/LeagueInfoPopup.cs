/*
 * Implements a four-page league information popup. LeagueInfoPage gives each page a shown flag and
 * four overridable state hooks, and the hook used depends on whether a change is forced.
 * LeagueInfoPopup creates the pages and wires five buttons to paging and closing. Its showPage
 * shows one page, hides the rest, and updates the dots indicator, button visibility and analytics.
 * setup hands league data to the third and fourth pages. onClose enters the hide_popup state with
 * one-shot handlers that play the hide sound when the state begins and emit close when it is done.
 */
using System;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Components;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;
using lorvinor.data.dto;
using lorvinor;
using haxe.io;
using lorvinor.sound;
using sm.shared;
using lorvinor.controllers.analytics;
using lorvinor.utils;
using Autofac;
using momo.signals;
using haxe.lang;
namespace lorvinor.presenters.popup.leagueinfo{
	/// <summary>
	/// The base for each info page. _shown makes show and hide act only on a real change, so
	/// repeated calls do nothing.
	/// </summary>
	public class LeagueInfoPage : global::sydenor.common.ui.UIControl{
		public LeagueInfoPage(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject,contentManager){
			unchecked{
				this._shown = false;
			}
		}
		
		
		/// <summary>
		/// Does nothing if the page is already shown, whatever force is. Otherwise a forced show
		/// uses staticState, which skips the animated showState.
		/// </summary>
		public virtual void show(bool force){
			unchecked{
				if (( ! (this._shown) )) {
					this._shown = true;
					if (force)this.staticState();
					else this.showState();
				}
			}
		}
		
		
		/// <summary>
		/// The mirror of show: it acts only when the page is shown. A forced hide uses emptyState,
		/// and a normal hide uses hideState.
		/// </summary>
		public virtual void hide(bool force){
			unchecked{
				if (this._shown) {
					this._shown = false;
					if (force)this.emptyState();
					else this.hideState();
				}
			}
		}
		
		
		/// <summary>
		/// All four state hooks are empty here; subclasses override them to set their visuals.
		/// </summary>
		public virtual void emptyState(){
		}
		
		
		public virtual void hideState(){
		}
		
		
		public virtual void staticState(){
		}
		
		
		public virtual void showState(){
		}
		
		
		/// <summary>
		/// Starts false, so the first show of a page always runs a state hook.
		/// </summary>
		public bool _shown;
	}
}


namespace lorvinor.presenters.popup.leagueinfo{
	/// <summary>
	/// Closes with a Unit result, which carries no value.
	/// </summary>
	public class LeagueInfoPopup : global::lorvinor.presenters.popup.BasePopup<global::Unit>{
		/// <summary>
		/// uiFactory and analyticsTracker are not passed to the base. The page container and
		/// buttons used below must already be resolved by initializeComponents when this body runs.
		/// The popup starts on page 0.
		/// </summary>
		public LeagueInfoPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker) : base(rootSceneObject,contentManager,soundController){
			unchecked{
				this._currentPageId = global::haxe.lang.Runtime.toInt((0));
				this._analyticsTracker = analyticsTracker;
				this.loadPages(uiFactory);
				this.prepareButtons();
				this._shadowSide.Visible = false;
			}
		}
		
		
		/// <summary>
		/// content is found first because every other node is searched inside it.
		/// base.initializeComponents runs after these fields are set.
		/// </summary>
		public override void initializeComponents(){
			unchecked{
				this._content = ((global::Evtero.Scene.V3.RenderStatesNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.RenderStatesNode>("content")) );
				this._background = ((global::Evtero.Scene.V3.ControlNode) (this._content.FindById<global::Evtero.Scene.V3.ControlNode>("background")) );
				this._content_pages = ((global::Evtero.Scene.V3.ContainerNode) (this._content.FindById<global::Evtero.Scene.V3.ContainerNode>("content_pages")) );
				this._shadowSide = ((global::Evtero.Scene.V3.ContainerNode) (this._content.FindById<global::Evtero.Scene.V3.ContainerNode>("shadowSide")) );
				this._btnBack = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._content.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnBack")) );
				this._btnNext = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._content.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnNext")) );
				this._btnCloseFinish = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._content.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnCloseFinish")) );
				this._btnLearnMore = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._content.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnLearnMore")) );
				this._btnClose = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._content.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnClose")) );
				this._dots = ((global::Evtero.Scene.V3.ControlNode) (this._content.FindById<global::Evtero.Scene.V3.ControlNode>("dots")) );
				base.initializeComponents();
			}
		}
		
		
		/// <summary>
		/// Creates the pages so that each page's index in _pages is its page id. Other methods
		/// depend on this order: setup reads indexes 2 and 3, and trackAnalytics maps ids 1 to 3 to
		/// events.
		/// </summary>
		public virtual void loadPages(global::sm.shared.UIFactory uiFactory){
			unchecked{
				global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage1 m1 = uiFactory.createAndInitialize<global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage1>(typeof(global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage1));
				global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage2 m2 = uiFactory.createAndInitialize<global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage2>(typeof(global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage2));
				global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage3 m3 = uiFactory.createAndInitialize<global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage3>(typeof(global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage3));
				global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage4 m4 = uiFactory.createAndInitialize<global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage4>(typeof(global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage4));
				this._pages = new global::Array<object>(new object[]{((global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage1) (m1) ), ((global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage2) (m2) ), ((global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage3) (m3) ), ((global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage4) (m4) )});
				int _g = 0;
				global::Array<object> _g1 = this._pages;
				// Pages are added to content_pages in the same order as _pages.
				while ((_g < _g1.length)) {
					global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPage page = ((global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPage) (_g1[_g]) );
					++_g;
					this._content_pages.AddChild(((global::Evtero.Scene.V3.AbstractNode) (page) ));
				}
			}
		}
		
		
		/// <summary>
		/// Learn More and Next both advance a page, and Close and Close Finish both run onClose.
		/// Dispose removes these same five subscriptions.
		/// </summary>
		public virtual void prepareButtons(){
			unchecked{
				global::Evtero.Scene.V3.Widgets.ButtonNode tmp = this._btnClose;
				tmp.Clicked += new global::System.Action(this.onClose);
				global::Evtero.Scene.V3.Widgets.ButtonNode tmp1 = this._btnCloseFinish;
				tmp1.Clicked += new global::System.Action(this.onClose);
				global::Evtero.Scene.V3.Widgets.ButtonNode tmp2 = this._btnLearnMore;
				tmp2.Clicked += new global::System.Action(this.showNextPage);
				global::Evtero.Scene.V3.Widgets.ButtonNode tmp3 = this._btnNext;
				tmp3.Clicked += new global::System.Action(this.showNextPage);
				global::Evtero.Scene.V3.Widgets.ButtonNode tmp4 = this._btnBack;
				tmp4.Clicked += new global::System.Action(this.showPreviousPage);
			}
		}
		
		
		/// <summary>
		/// Clamping keeps the id within 0 to length-1. With four pages on page 3, clamp(4, 0, 3)
		/// gives 3, which is not greater, so nothing changes.
		/// </summary>
		public virtual void showNextPage(){
			unchecked{
				int newPageId = global::Evtero.Utils.MathHelper.Clamp(this._currentPageId + 1, 0, this._pages.length - 1);
				if ((newPageId > this._currentPageId)) {
					this.showPage(newPageId, default(global::haxe.lang.Null<bool>));
					// The current id is updated only after showPage has run with the new one.
					this._currentPageId = newPageId;
				}
			}
		}
		
		
		/// <summary>
		/// On page 0, clamp(-1, 0, 3) gives 0, which is not smaller than 0, so the click does
		/// nothing.
		/// </summary>
		public virtual void showPreviousPage(){
			unchecked{
				int newPageId = global::Evtero.Utils.MathHelper.Clamp(this._currentPageId - 1, 0, this._pages.length - 1);
				if ((newPageId < this._currentPageId)) {
					this.showPage(newPageId, default(global::haxe.lang.Null<bool>));
					this._currentPageId = newPageId;
				}
			}
		}
		
		
		/// <summary>
		/// Shows the page with id pageId and hides every other page. force defaults to false, which
		/// means animated transitions.
		/// </summary>
		public virtual void showPage(int pageId, global::haxe.lang.Null<bool> force){
			unchecked{
				bool force1 = (force.hasValue?force.value:false);
				int _g1 = 0;
				int _g = this._pages.length;
				while ((_g1 < _g)) {
					int i = _g1++;
					global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPage page = ((global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPage) (this._pages[i]) );
					{
						// A page whose _shown flag already matches the request ignores the call,
						// so only the old and new pages actually change.
						if ((i == pageId))page.show(force1);
						else page.hide(force1);
					}
				}
				// The dots state machine gets a one-based event name. For example, pageId 2 sends
				// "page3".
				this._dots.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>(((string) (global::haxe.lang.Runtime.concat("page", global::haxe.lang.Runtime.toString(((object) ((pageId + 1)) )))) )));
				// With four pages: page 0 shows Learn More and Close; pages 1 and 2 show Back and
				// Next; page 3 shows Back and Close Finish.
				this._btnLearnMore.Visible = this._btnClose.Visible = (pageId == 0);
				this._btnCloseFinish.Visible = (pageId == (this._pages.length - 1));
				this._btnNext.Visible = ((pageId >= 1) && (pageId < (this._pages.length - 1)));
				// For any id from 0 to length-1, this is true exactly when pageId is at least 1.
				this._btnBack.Visible = ((pageId >= 1) && ( ! ((pageId > (this._pages.length - 1))) ));
				// Runs on every page change, including the forced reset to page 0 in onShow, which
				// sends no event.
				this.trackAnalytics(pageId);
			}
		}
		
		
		/// <summary>
		/// Relies on loadPages having put the third and fourth page types at indexes 2 and 3. Page
		/// 3 gets the league list, and page 4 also gets the total player count.
		/// </summary>
		public virtual void setup(global::lorvinor.data.dto.GetLeaguesInfoResponseDTO leaguesData){
			unchecked{
				global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage3 page3 = ((global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage3) (( ((global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPage) (this._pages[2]) ) as global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage3 )) );
				page3.setup(leaguesData.leagues);
				global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage4 page4 = ((global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage4) (( ((global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPage) (this._pages[3]) ) as global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage4 )) );
				page4.setup(leaguesData.leagues, leaguesData.totalPlayersAmount);
			}
		}
		
		
		/// <summary>
		/// Each opening restarts at page 0 with force true. The first page therefore appears in its
		/// static state, and any page still shown from before is hidden through emptyState without
		/// animation.
		/// </summary>
		public override void onShow(){
			unchecked{
				base.onShow();
				this._currentPageId = global::haxe.lang.Runtime.toInt((0));
				this.showPage(this._currentPageId, new global::haxe.lang.Null<bool>(true, true));
			}
		}
		
		
		/// <summary>
		/// Enters the hide_popup state and ties sound and closing to that state's enter action.
		/// Both handlers are attached to the same action object before the event is sent, so they
		/// are in place when the action begins.
		/// </summary>
		public virtual void onClose(){
			unchecked{
				global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup __temp_me5 = this;
				global::Evtero.Scene.V3.ControlNode control = ((object) (this._sceneObject) ) as global::Evtero.Scene.V3.ControlNode;
				global::Evtero.Actions.Interval.AbstractIntervalAction __temp_odecl36 = control.stateEnterAction("hide_popup");
				global::Evtero.Actions.AbstractAction __temp_action4 = ((global::Evtero.Actions.AbstractAction) (__temp_odecl36) );
				global::System.Action[] __temp_odecl34 = new global::System.Action[1];
				// The handler's delegate is stored in a one-element array so it can remove itself
				// from Beginning after playing the hide sound once.
				global::System.Action __temp_strongRef__this1_action = new global::System.Action(new global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup_onClose_213__Fun(((global::Evtero.Actions.AbstractAction) (__temp_action4) ), ((global::haxe.lang.Function) (new global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup_onClose_213__Fun_0(((global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup) (__temp_me5) ))) ), ((global::System.Action[]) (__temp_odecl34) )).Delegate);
				__temp_odecl34[0] = ((global::System.Action) (__temp_strongRef__this1_action) );
				__temp_action4.Beginning += __temp_odecl34[0];
				global::Evtero.Actions.AbstractAction __temp_action5 = ((global::Evtero.Actions.AbstractAction) (__temp_odecl36) );
				global::System.Action[] __temp_odecl35 = new global::System.Action[1];
				// The same self-removing pattern is used on Done; when the hide action finishes,
				// close is emitted.
				global::System.Action __temp_strongRef__this3_action = new global::System.Action(new global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup_onClose_216__Fun(((global::Evtero.Actions.AbstractAction) (__temp_action5) ), ((global::haxe.lang.Function) (new global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup_onClose_216__Fun_0(((global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup) (__temp_me5) ))) ), ((global::System.Action[]) (__temp_odecl35) )).Delegate);
				__temp_odecl35[0] = ((global::System.Action) (__temp_strongRef__this3_action) );
				__temp_action5.Done += __temp_odecl35[0];
				// The event is sent last; sending it before the handlers were attached could start
				// the action with no one listening.
				control.StateMachine.SendEvent(((global::Evtero.Events.ParamEvent<string>) (new global::Evtero.Events.ParamEvent<string>("hide_popup")) ));
			}
		}
		
		
		/// <summary>
		/// Maps zero-based page ids to events: 1 gives the second-screen event, 2 the third and 3
		/// the fourth. Page 0 and any other id send nothing.
		/// </summary>
		public virtual void trackAnalytics(int pageId){
			unchecked{
				if ((pageId == 1)) {
					this._analyticsTracker.trackEvent("LeagueInfo_2ndScreen_Reached", null, default(global::haxe.lang.Null<int>));
				}
				else {
					if ((pageId == 2)) {
						this._analyticsTracker.trackEvent("LeagueInfo_3rdScreen_Reached", null, default(global::haxe.lang.Null<int>));
					}
					else {
						if ((pageId == 3)) {
							this._analyticsTracker.trackEvent("LeagueInfo_4thScreen_Reached", null, default(global::haxe.lang.Null<int>));
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Removes the button handlers only on the first dispose. base.Dispose is still called
		/// every time.
		/// </summary>
		protected override void Dispose(bool disposing){
			unchecked{
				if ( ! (this.IsDisposed) ) {
					global::Evtero.Scene.V3.Widgets.ButtonNode tmp = this._btnClose;
					// A new delegate for the same method and target compares equal, so removing it
					// takes off the subscription made in prepareButtons.
					tmp.Clicked -= new global::System.Action(this.onClose);
					global::Evtero.Scene.V3.Widgets.ButtonNode tmp1 = this._btnCloseFinish;
					tmp1.Clicked -= new global::System.Action(this.onClose);
					global::Evtero.Scene.V3.Widgets.ButtonNode tmp2 = this._btnLearnMore;
					tmp2.Clicked -= new global::System.Action(this.showNextPage);
					global::Evtero.Scene.V3.Widgets.ButtonNode tmp3 = this._btnNext;
					tmp3.Clicked -= new global::System.Action(this.showNextPage);
					global::Evtero.Scene.V3.Widgets.ButtonNode tmp4 = this._btnBack;
					tmp4.Clicked -= new global::System.Action(this.showPreviousPage);
				}
				base.Dispose(disposing);
			}
		}
		
		
		public static object __meta__;
		public global::Evtero.Scene.V3.RenderStatesNode _content;
		public global::Evtero.Scene.V3.ControlNode _background;
		public global::Evtero.Scene.V3.ContainerNode _content_pages;
		public global::Evtero.Scene.V3.ContainerNode _shadowSide;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnBack;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnNext;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnCloseFinish;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnLearnMore;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnClose;
		public global::Evtero.Scene.V3.ControlNode _dots;
		/// <summary>
		/// Holds the page objects, indexed by page id in the order loadPages created them.
		/// </summary>
		public global::Array<object> _pages;
		/// <summary>
		/// The id of the page currently displayed. showNextPage and showPreviousPage change it only
		/// when the clamped id differs.
		/// </summary>
		public int _currentPageId;
		public global::lorvinor.controllers.analytics.IAnalyticsTracker _analyticsTracker;
		/// <summary>
		/// Builds __meta__ once per type from the scene path string below.
		/// </summary>
		static LeagueInfoPopup(){
			unchecked{
				object __temp_odecl32 = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/LeagueInfo/sceneLeagueInfo@.object"})}, new int[]{}, new double[]{}) ) );
				global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{__temp_odecl32}, new int[]{}, new double[]{}) ) );
			}
		}
	}
}


#pragma warning disable 109


namespace lorvinor.presenters.popup.leagueinfo{
	/// <summary>
	/// The listener for the Beginning of hide_popup. It plays the popup's hide sound.
	/// </summary>
	public class LeagueInfoPopup_onClose_213__Fun_0 : global::haxe.lang.Function{
		public LeagueInfoPopup_onClose_213__Fun_0(global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup _g) : base(0, 0){
			unchecked{
				this._g = _g;
			}
		}
		
		
		public override object __hx_invoke0_o(){
			unchecked{
				this._g.playHideSound();
				return default(object);
			}
		}
		
		
		public global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup _g;
	}
	/// <summary>
	/// The one-shot Beginning handler. It runs its listener, then removes the delegate in action[0]
	/// from the same action.
	/// </summary>
	public class LeagueInfoPopup_onClose_213__Fun : global::haxe.lang.Function{
		public LeagueInfoPopup_onClose_213__Fun(global::Evtero.Actions.AbstractAction this1, global::haxe.lang.Function listener, global::System.Action[] action) : base(0, 0){
			unchecked{
				this.this1 = this1;
				this.listener = listener;
				this.action = action;
			}
		}
		
		
		public override object __hx_invoke0_o(){
			unchecked{
				this.Delegate();
			}
			return default(object);
		}
		
		
		/// <summary>
		/// If the listener throws, the unsubscribe below is skipped and the handler stays attached.
		/// </summary>
		public void Delegate(){
			unchecked{
				this.listener.__hx_invoke0_o();
				this.this1.Beginning -= this.action[0];
			}
		}
		
		
		public global::Evtero.Actions.AbstractAction this1;
		
		public global::haxe.lang.Function listener;
		
		public global::System.Action[] action;
	}
	/// <summary>
	/// One-shot Done handler. It runs the listener, then removes itself.
	/// </summary>
	public class LeagueInfoPopup_onClose_216__Fun : global::haxe.lang.Function{
		public LeagueInfoPopup_onClose_216__Fun(global::Evtero.Actions.AbstractAction this3, global::haxe.lang.Function listener1, global::System.Action[] action1) : base(0, 0){
			this.this3 = this3;
			this.listener1 = listener1;
			this.action1 = action1;
		}
		
		
		public override object __hx_invoke0_o(){
			this.Delegate();
			return default(object);
		}
		
		
		/// <summary>
		/// action1[0] holds the same delegate that onClose added to Done, so this removes exactly
		/// that subscription.
		/// </summary>
		public void Delegate(){
			this.listener1.__hx_invoke0_o();
			this.this3.Done -= this.action1[0];
		}
		
		
		public global::Evtero.Actions.AbstractAction this3;
		
		public global::haxe.lang.Function listener1;
		
		public global::System.Action[] action1;
	}
	/// <summary>
	/// When the hide state is done, the popup closes without a value.
	/// </summary>
	public class LeagueInfoPopup_onClose_216__Fun_0 : global::haxe.lang.Function{
		public LeagueInfoPopup_onClose_216__Fun_0(global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup _g) : base(0, 0){
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o(){
			// An empty Null<Unit> goes into the OperationResult, so subscribers receive a result
			// with no value.
			this._g.close.emit(new global::core.OperationResult<global::Unit>(default(global::haxe.lang.Null<global::Unit>)));
			return default(object);
		}
		
		
		public global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup _g;
	}
}
