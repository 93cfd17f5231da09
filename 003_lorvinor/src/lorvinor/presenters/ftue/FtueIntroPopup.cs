/*
 * Shows the first-time intro popup: a scene with three text panels, an opponent item and a user
 * item (each with an avatar and points), a splash and a table background, all driven by a continue
 * button. The constructor and initializeComponents wire up the scene nodes. set_ftueData must then
 * supply the data, because onShow reads ftueData to fill balances and texts, picks each panel's
 * title or no-title state, adds the backgrounds and starts the animation. createAnimationSequence
 * builds a chain that sends state-machine events to the scene, waits for a continue click between
 * them, and finally closes the popup. _activator, pulsed by FramePulse, runs that chain.
 */
using System;
using haxe.lang;
using lorvinor.data.providers;
using lorvinor.sound;
using lorvinor.utils;
using Evtero.Actions;
using Evtero.Components;
using Evtero.Content;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Renderers;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;
using momo.ext.actions;
using lorvinor.serverpopup;
using sydenor.common.network;
using sydenor.common.ui;
using sydenor.common.ui.controls;
using lorvinor.utils;
using lorvinor.presenters.popup;
namespace lorvinor.presenters.ftue
{
	/// <summary>
	/// Popup with a Unit result; the last step of the animation sequence closes it through doClose.
	/// </summary>
	public class FtueIntroPopup : global::lorvinor.presenters.popup.BasePopup<Unit>
	{
		/// <summary>
		/// The body uses _opponentItemuserImage, _userItemuserImage and _shadowSide, which
		/// initializeComponents fills. Those nodes must already be assigned when this body runs, or
		/// AddChild and the Visible assignment would hit null.
		/// </summary>
		public FtueIntroPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager, sm.shared.UIFactory uiFactory, lorvinor.data.providers.UserDataProvider userDataProvider, sydenor.common.network.WebImageLoader webImageLoader, lorvinor.sound.SoundController soundController, lorvinor.data.providers.TableBackgroundProvider tableBackgroundProvider) : base(rootSceneObject, contentManager, soundController)
		{
			unchecked
			{
				this._uiFactory = uiFactory;
				this._userDataProvider = userDataProvider;
				// Activator pulsed by this popup's FramePulse; onShow later gives it the sequence
				// and starts it.
				this._activator = new Evtero.Actions.ActionActivator(this.FramePulse);
				// Both avatar views are created with no image cache and placed in the items'
				// userImage containers. set_ftueData later gives them their URLs.
				this._botImageView = new sydenor.common.ui.controls.WebImageSceneObject(this.Game, webImageLoader, default(sydenor.common.ui.controls.IWebImageCache));
				this._opponentItemuserImage.AddChild(this._botImageView);
				this._userWebImageView = new sydenor.common.ui.controls.WebImageSceneObject(this.Game, webImageLoader, default(sydenor.common.ui.controls.IWebImageCache));
				this._userItemuserImage.AddChild(this._userWebImageView);
				this._tableBackgroundProvider = tableBackgroundProvider;
				((Evtero.Components.GameComponent) (this._shadowSide) ).Visible = false;
			}
		}
		
		/// <summary>
		/// Set through set_ftueData, which also starts the avatar loads. onShow reads it without a
		/// null check, so it must be assigned before the popup is shown.
		/// </summary>
		public global::lorvinor.serverpopup.FtueData ftueData;
		
		public global::sm.shared.UIFactory _uiFactory;
		
		public global::lorvinor.data.providers.UserDataProvider _userDataProvider;
		
		public global::Evtero.Actions.ActionActivator _activator;
		
		public global::sydenor.common.ui.controls.WebImageSceneObject _botImageView;
		
		public global::sydenor.common.ui.controls.WebImageSceneObject _userWebImageView;
		
		public global::lorvinor.data.providers.TableBackgroundProvider _tableBackgroundProvider;
		
		/// <summary>
		/// Root of the popup scene. During the sequence its state machine receives start,
		/// start_training, open_table and finish.
		/// </summary>
		public global::Evtero.Scene.V3.ControlNode _sceneFtueIntro;
		
		public global::Evtero.Scene.V3.ContainerNode _splashBg;
		
		public global::Evtero.Scene.V3.ContainerNode _shadowSide;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnContinue;
		
		public global::Evtero.Scene.V3.ControlNode _title1;
		
		public global::Evtero.Scene.V3.ControlNode _title2;
		
		public global::Evtero.Scene.V3.ContainerNode _background;
		
		public global::Evtero.Scene.V3.ContainerNode _opponentItem;
		
		public global::Evtero.Scene.V3.ContainerNode _userItem;
		
		public global::Evtero.Scene.V3.ControlNode _title3;
		
		public global::Evtero.Scene.V3.MultilineBitmapTextNode _title1txt;
		
		public global::Evtero.Scene.V3.MultilineBitmapTextNode _title2txt;
		
		public global::Evtero.Scene.V3.MultilineBitmapTextNode _title3txt;
		
		public global::Evtero.Scene.V3.MultilineBitmapTextNode _title1txtWithTitle;
		
		public global::Evtero.Scene.V3.MultilineBitmapTextNode _title2txtWithTitle;
		
		public global::Evtero.Scene.V3.MultilineBitmapTextNode _title3txtWithTitle;
		
		public global::Evtero.Scene.V3.BitmapTextNode _title1txtTitle;
		
		public global::Evtero.Scene.V3.BitmapTextNode _title2txtTitle;
		
		public global::Evtero.Scene.V3.BitmapTextNode _title3txtTitle;
		
		public global::Evtero.Scene.V3.BitmapTextNode _opponentItemtxtBalance;
		
		public global::Evtero.Scene.V3.BitmapTextNode _userItemtxtBalance;
		
		public global::Evtero.Scene.V3.ContainerNode _opponentItemuserImage;
		
		public global::Evtero.Scene.V3.ContainerNode _userItemuserImage;
		
		/// <summary>
		/// Static metadata, built once in the static constructor.
		/// </summary>
		public static object __meta__;
		
		public override void onShow()
		{
			unchecked
			{
				// Opponent balance: fixedGameOBotPts shortened by amountToShortString with the two
				// flags given here, plus the suffix " pts.". The user balance below is built the
				// same way from fixedGameUserStartPts.
				string amount = global::haxe.lang.Runtime.concat(global::lorvinor.utils.TextUtils.amountToShortString(this.ftueData.fixedGameOBotPts, new global::haxe.lang.Null<bool>(false, true), new global::haxe.lang.Null<bool>(true, true)), " pts.");
				((Evtero.Scene.V3.TextRendererNode) (this._opponentItemtxtBalance) ).EditedLine.Text = amount;
				string amount1 = global::haxe.lang.Runtime.concat(global::lorvinor.utils.TextUtils.amountToShortString(this.ftueData.fixedGameUserStartPts, new global::haxe.lang.Null<bool>(false, true), new global::haxe.lang.Null<bool>(true, true)), " pts.");
				((Evtero.Scene.V3.TextRendererNode) (this._userItemtxtBalance) ).EditedLine.Text = amount1;
				// Each of the three texts goes through the same split. getTitleValue pulls a title
				// out of the text. An empty result sends no_title to the panel and shows the whole
				// text in txt. Otherwise the panel gets title, txtTitle gets the title, and
				// txtWithTitle gets the text with that title removed by getParamValueWithoutTitle.
				string title = global::lorvinor.utils.TextUtils.getTitleValue(global::haxe.lang.Runtime.undefined != this.ftueData.welcomeText ? (((string) (this.ftueData.welcomeText) )) : (((string) (null) )), default(string));
				if (string.Equals(title, string.Empty))
				{
					this.title1_NoTitle();
					((Evtero.Scene.V3.MultilineTextRendererNode) (this._title1txt) ).TextRenderer.Text = this.ftueData.welcomeText;
				}
				else
				{
					this.title1_Title();
					((Evtero.Scene.V3.TextRendererNode) (this._title1txtTitle) ).EditedLine.Text = title;
					((Evtero.Scene.V3.MultilineTextRendererNode) (this._title1txtWithTitle) ).TextRenderer.Text = global::lorvinor.utils.TextUtils.getParamValueWithoutTitle(this.ftueData.welcomeText, title, default(string));
				}
				
				// Same split for the start-training text, shown in the second panel.
				string title1 = global::lorvinor.utils.TextUtils.getTitleValue(global::haxe.lang.Runtime.undefined != this.ftueData.startTrainingHandText ? (((string) (this.ftueData.startTrainingHandText) )) : (((string) (null) )), default(string));
				if (string.Equals(title1, string.Empty))
				{
					this.title2_NoTitle();
					((Evtero.Scene.V3.MultilineTextRendererNode) (this._title2txt) ).TextRenderer.Text = this.ftueData.startTrainingHandText;
				}
				else
				{
					this.title2_Title();
					((Evtero.Scene.V3.TextRendererNode) (this._title2txtTitle) ).EditedLine.Text = title1;
					((Evtero.Scene.V3.MultilineTextRendererNode) (this._title2txtWithTitle) ).TextRenderer.Text = global::lorvinor.utils.TextUtils.getParamValueWithoutTitle(this.ftueData.startTrainingHandText, title1, default(string));
				}
				
				// Same split for the win text, shown in the third panel.
				string title2 = global::lorvinor.utils.TextUtils.getTitleValue(global::haxe.lang.Runtime.undefined != this.ftueData.winFixedGameText ? (((string) (this.ftueData.winFixedGameText) )) : (((string) (null) )), default(string));
				if (string.Equals(title2, string.Empty))
				{
					this.title3_NoTitle();
					((Evtero.Scene.V3.MultilineTextRendererNode) (this._title3txt) ).TextRenderer.Text = this.ftueData.winFixedGameText;
				}
				else
				{
					this.title3_Title();
					((Evtero.Scene.V3.TextRendererNode) (this._title3txtTitle) ).EditedLine.Text = title2;
					((Evtero.Scene.V3.MultilineTextRendererNode) (this._title3txtWithTitle) ).TextRenderer.Text = global::lorvinor.utils.TextUtils.getParamValueWithoutTitle(this.ftueData.winFixedGameText, title2, default(string));
				}
				
				// Each call creates a new splash control and a new table-background control and
				// appends them. The background's type comes from the provider's default table
				// background.
				global::Evtero.Scene.V3.AbstractNode splash = this._uiFactory.createAndInitialize<global::lorvinor.presenters.SplashBackground>(typeof(global::lorvinor.presenters.SplashBackground));
				this._splashBg.AddChild(splash);
				global::Evtero.Scene.V3.AbstractNode background = this._uiFactory.createAndInitialize<global::sydenor.common.ui.UIControl>(this._tableBackgroundProvider.getDefaultTableBackground());
				this._background.AddChild(background);
				// The activator starts last, so all texts, balances and backgrounds are set before
				// the first step sends start to the scene.
				global::Evtero.Actions.AbstractAction animation = this.createAnimationSequence();
				this._activator.Action = animation;
				this._activator.Start();
			}
		}
		
		
		/// <summary>
		/// Builds eight steps in order: start, wait for click, start_training, wait, open_table,
		/// wait, the finish event, then close. All three waits listen on the same _btnContinue.
		/// Each wait's handler removes itself after its first click, so it does not fire again on
		/// clicks meant for later waits.
		/// </summary>
		public virtual global::Evtero.Actions.Sequence createAnimationSequence()
		{
			unchecked
			{
				global::lorvinor.presenters.ftue.FtueIntroPopup popup = this;
				global::Array<object> arr = new global::Array<object>();
				arr.push(new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.ftue.FtueIntroPopup_createAnimationSequence_113__Fun(popup).Delegate), true));
				object waitForClick = default(object);
				global::Evtero.Scene.V3.Widgets.AbstractButtonNode button = this._btnContinue;
				global::haxe.lang.Function listener = new global::lorvinor.presenters.ftue.FtueIntroPopup_createAnimationSequence_116__Fun(button);
				// The wait descriptor is a dynamic object whose single field holds the outer
				// function. That function expects a listener as its one argument.
				waitForClick = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{listener}, new int[0], new double[0]);
				arr.push(new global::momo.ext.actions.WaitAction(waitForClick));
				arr.push(new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.ftue.FtueIntroPopup_createAnimationSequence_117__Fun(popup).Delegate), true));
				object waitForClick1 = default(object);
				global::Evtero.Scene.V3.Widgets.AbstractButtonNode button1 = this._btnContinue;
				global::haxe.lang.Function listener1 = new global::lorvinor.presenters.ftue.FtueIntroPopup_createAnimationSequence_120__Fun(button1);
				waitForClick1 = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{listener1}, new int[0], new double[0]);
				arr.push(new global::momo.ext.actions.WaitAction(waitForClick1));
				arr.push(new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.ftue.FtueIntroPopup_createAnimationSequence_121__Fun(popup).Delegate), true));
				object waitForClick2 = default(object);
				global::Evtero.Scene.V3.Widgets.AbstractButtonNode button2 = this._btnContinue;
				global::haxe.lang.Function listener2 = new global::lorvinor.presenters.ftue.FtueIntroPopup_createAnimationSequence_124__Fun(button2);
				waitForClick2 = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{listener2}, new int[0], new double[0]);
				arr.push(new global::momo.ext.actions.WaitAction(waitForClick2));
				// The finish event goes through an action helper rather than a closure. It runs
				// after the last click and before the close step.
				arr.push(global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._sceneFtueIntro, "finish"));
				arr.push(new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.ftue.FtueIntroPopup_createAnimationSequence_126__Fun(popup).Delegate), true));
				// Copies the dynamic array into the typed array that Sequence takes. Each element
				// is cast, so a pushed object that is not an AbstractAction would throw
				// InvalidCastException here.
				global::Evtero.Actions.AbstractAction[] actions = new global::Evtero.Actions.AbstractAction[arr.length];
				for (int index = 0; index < arr.length; index++)
				{
					actions[index] = ((global::Evtero.Actions.AbstractAction) (arr[index]) );
				}
				
				return new global::Evtero.Actions.Sequence(actions);
			}
		}
		
		
		/// <summary>
		/// Starts both avatar loads before storing the value: the bot image from introLeagueBotUrl
		/// and the user image from the current user data. A null value throws on the first line and
		/// leaves ftueData unchanged.
		/// </summary>
		public virtual global::lorvinor.serverpopup.FtueData set_ftueData(global::lorvinor.serverpopup.FtueData value)
		{
			this._botImageView.set_url(value.introLeagueBotUrl);
			this._userWebImageView.set_url(this._userDataProvider.get_userData().ImageUrl);
			return this.ftueData = value;
		}
		
		
		/// <summary>
		/// Looks nodes up by id, parents before children: sceneFtueIntro first, then its direct
		/// ids, then txt, txtWithTitle and txtTitle inside each title node, and txtBalance and
		/// userImage inside each item. The same ids exist under different parents, so the search
		/// root decides which node is returned. The base method runs last.
		/// </summary>
		public override void initializeComponents()
		{
			this._sceneFtueIntro = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("sceneFtueIntro");
			this._splashBg = this._sceneFtueIntro.FindById<global::Evtero.Scene.V3.ContainerNode>("splashBg");
			this._shadowSide = this._sceneFtueIntro.FindById<global::Evtero.Scene.V3.ContainerNode>("shadowSide");
			this._btnContinue = this._sceneFtueIntro.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnContinue");
			this._title1 = this._sceneFtueIntro.FindById<global::Evtero.Scene.V3.ControlNode>("title1");
			this._title2 = this._sceneFtueIntro.FindById<global::Evtero.Scene.V3.ControlNode>("title2");
			this._background = this._sceneFtueIntro.FindById<global::Evtero.Scene.V3.ContainerNode>("background");
			this._opponentItem = this._sceneFtueIntro.FindById<global::Evtero.Scene.V3.ContainerNode>("opponentItem");
			this._userItem = this._sceneFtueIntro.FindById<global::Evtero.Scene.V3.ContainerNode>("userItem");
			this._title3 = this._sceneFtueIntro.FindById<global::Evtero.Scene.V3.ControlNode>("title3");
			this._title1txt = this._title1.FindById<global::Evtero.Scene.V3.MultilineBitmapTextNode>("txt");
			this._title2txt = this._title2.FindById<global::Evtero.Scene.V3.MultilineBitmapTextNode>("txt");
			this._title3txt = this._title3.FindById<global::Evtero.Scene.V3.MultilineBitmapTextNode>("txt");
			this._title1txtWithTitle = this._title1.FindById<global::Evtero.Scene.V3.MultilineBitmapTextNode>("txtWithTitle");
			this._title2txtWithTitle = this._title2.FindById<global::Evtero.Scene.V3.MultilineBitmapTextNode>("txtWithTitle");
			this._title3txtWithTitle = this._title3.FindById<global::Evtero.Scene.V3.MultilineBitmapTextNode>("txtWithTitle");
			this._title1txtTitle = this._title1.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtTitle");
			this._title2txtTitle = this._title2.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtTitle");
			this._title3txtTitle = this._title3.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtTitle");
			this._opponentItemtxtBalance = this._opponentItem.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtBalance");
			this._userItemtxtBalance = this._userItem.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtBalance");
			this._opponentItemuserImage = this._opponentItem.FindById<global::Evtero.Scene.V3.ContainerNode>("userImage");
			this._userItemuserImage = this._userItem.FindById<global::Evtero.Scene.V3.ContainerNode>("userImage");
			base.initializeComponents();
		}
		
		
		/// <summary>
		/// Sends start to the scene state machine; the first sequence step calls it.
		/// </summary>
		public virtual void sceneFtueIntro_Start()
		{
			this._sceneFtueIntro.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("start"));
		}
		
		
		/// <summary>
		/// Sends start_training; the step after the first continue click calls it.
		/// </summary>
		public virtual void sceneFtueIntro_StartTraining()
		{
			this._sceneFtueIntro.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("start_training"));
		}
		
		
		/// <summary>
		/// Sends open_table; the step after the second continue click calls it.
		/// </summary>
		public virtual void sceneFtueIntro_OpenTable()
		{
			this._sceneFtueIntro.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("open_table"));
		}
		
		
		/// <summary>
		/// Panel-state helpers used by onShow. Each sends no_title or title to one title node's
		/// state machine, matching which text nodes onShow fills for that panel.
		/// </summary>
		public virtual void title1_NoTitle()
		{
			this._title1.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("no_title"));
		}
		
		
		public virtual void title1_Title()
		{
			this._title1.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("title"));
		}
		
		
		public virtual void title2_NoTitle()
		{
			this._title2.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("no_title"));
		}
		
		
		public virtual void title2_Title()
		{
			this._title2.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("title"));
		}
		
		
		public virtual void title3_NoTitle()
		{
			this._title3.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("no_title"));
		}
		
		
		public virtual void title3_Title()
		{
			this._title3.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("title"));
		}
		
		/// <summary>
		/// Stores in __meta__ a nested dynamic object whose innermost value is a one-element array
		/// holding the scene string. The integer arrays are the dynamic objects' field keys.
		/// </summary>
		static FtueIntroPopup()
		{
			global::lorvinor.presenters.ftue.FtueIntroPopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"FtueIntro/sceneFtueIntro@.object"})}, new int[0], new double[0])}, new int[0], new double[0]);
		}
		
	}
}
