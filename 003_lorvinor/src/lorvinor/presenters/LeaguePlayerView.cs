/*
 * Fills one league-table row with a player's place, points, avatar, status and trend. It writes
 * two text nodes and otherwise drives the row's look by sending named string events to the state
 * machine of the "userItem" button. The constructor binds lobby button sounds and calls
 * prepareProperties, which collects the scene's top-level children as Views and takes ItemSize
 * from the first child; initializeComponents finds the button and the nodes beneath it.
 * setupWebImage has to run before setData or setImage, because both use the avatar object it
 * creates. The two small Function classes at the end set the avatar's visibility from the value
 * its loaded signal emits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using haxe.lang;
using Evtero;
using Evtero.Components;
using Evtero.Content;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.MVC;
using Evtero.Scene;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;
using lorvinor;
using lorvinor.models;
using lorvinor.sound;
using lorvinor.utils;
using sydenor.common.network;
using sydenor.common.ui;
using sydenor.common.ui.controls;
using wrappers._CsList;

namespace lorvinor.presenters
{
	public class LeaguePlayerView : UIControl, IScrollItem
	{
		/// <summary>
		/// Built once by the static constructor: an inner DynamicObject holding an array of the
		/// scene path "SelectTable/sceneUserItem.object" and 0, nested as the only field of an
		/// outer DynamicObject.
		/// </summary>
		public static object __meta__;
		
		static LeaguePlayerView()
		{
			object imageMeta = new DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"SelectTable/sceneUserItem.object", 0})}, new int[]{}, new double[]{});
			__meta__ = new DynamicObject(new int[]{5541879}, new object[]{imageMeta}, new int[]{}, new double[]{});
		}
		
		
		/// <summary>
		/// prepareProperties reads _sceneObject and its children, so it runs last, after the base
		/// constructor has received the root scene node.
		/// </summary>
		public LeaguePlayerView(ContainerNode rootSceneObject, IHierarchicContentManager contentManager, SoundController soundController, WebImageLoader webImageLoader) : base(((ContainerNode) (rootSceneObject) ), ((IHierarchicContentManager) (contentManager) ))
		{
			GenericSounds sound = soundController.getGenericSound("LOBBY");
			sound.initButtonsSound(this);
			this._webImageLoader = webImageLoader;
			this.prepareProperties();
		}
		
		
		/// <summary>
		/// Created by setupWebImage; setImage and setData dereference it, so it must exist before
		/// either is called.
		/// </summary>
		public WebImageSceneObject _webImageView;
		
		/// <summary>
		/// Filled by prepareProperties; Views hands out this same list, not a copy.
		/// </summary>
		public List<GameComponent> _views;
		
		public Size _itemSize;
		
		public WebImageLoader _webImageLoader;
		
		/// <summary>
		/// Every event sent by the userItem_* methods and setPosition goes to this node's state
		/// machine; the text and image nodes are looked up beneath it.
		/// </summary>
		public ButtonNode _userItem;
		
		public BitmapTextNode _txtBalance;
		
		public BitmapTextNode _txtPlace;
		
		/// <summary>
		/// Holds the avatar; its bounding size is the size requested in the image URI.
		/// </summary>
		public ControlNode _userImage;
		
		public Size ItemSize
		{
			get
			{
				return ((Size) (this._get_ItemSize()) );
			}
		}
		
		
		public global::System.Collections.Generic.IReadOnlyList<global::Evtero.Components.GameComponent> Views
		{
			get
			{
				return this._get_Views();
			}
		}
		
		
		/// <summary>
		/// The three child lookups search under userItem, not the whole scene, and all finish
		/// before base.initializeComponents runs.
		/// </summary>
		public override void initializeComponents()
		{
			this._userItem = this._sceneObject.FindById<ButtonNode>("userItem");
			this._txtBalance = ((AbstractNode) (this._userItem) ).FindById<BitmapTextNode>("txtBalance");
			this._txtPlace = ((AbstractNode) (this._userItem) ).FindById<BitmapTextNode>("txtPlace");
			this._userImage = ((AbstractNode) (this._userItem) ).FindById<ControlNode>("userImage");
			base.initializeComponents();
		}
		
		
		/// <summary>
		/// Each userItem_* method sends one fixed event name to _userItem's state machine;
		/// "place_x" is what setPosition sends for any place outside 1 to 3.
		/// </summary>
		public virtual void userItem_PlaceX()
		{
			BaseState fsm = ((ControlNode) (this._userItem) ).StateMachine;
			Event stateEvent = new ParamEvent<string>("place_x");
			fsm.SendEvent(stateEvent);
		}
		
		
		/// <summary>
		/// setStatus sends "up_user" whenever isYou is false.
		/// </summary>
		public virtual void userItem_UpUser()
		{
			BaseState fsm = ((ControlNode) (this._userItem) ).StateMachine;
			Event stateEvent = new ParamEvent<string>("up_user");
			fsm.SendEvent(stateEvent);
		}
		
		
		/// <summary>
		/// The up_promoted, up_staying and up_demoted events are sent only for the current player's
		/// row, matching its status.
		/// </summary>
		public virtual void userItem_UpPromoted()
		{
			BaseState fsm = ((ControlNode) (this._userItem) ).StateMachine;
			Event stateEvent = new ParamEvent<string>("up_promoted");
			fsm.SendEvent(stateEvent);
		}
		
		
		public virtual void userItem_UpStaying()
		{
			BaseState fsm = ((ControlNode) (this._userItem) ).StateMachine;
			Event stateEvent = new ParamEvent<string>("up_staying");
			fsm.SendEvent(stateEvent);
		}
		
		
		public virtual void userItem_UpDemoted()
		{
			BaseState fsm = ((ControlNode) (this._userItem) ).StateMachine;
			Event stateEvent = new ParamEvent<string>("up_demoted");
			fsm.SendEvent(stateEvent);
		}
		
		
		/// <summary>
		/// setTrend sends "arrow_off" when the trend is exactly zero.
		/// </summary>
		public virtual void userItem_ArrowOff()
		{
			BaseState fsm = ((ControlNode) (this._userItem) ).StateMachine;
			Event stateEvent = new ParamEvent<string>("arrow_off");
			fsm.SendEvent(stateEvent);
		}
		
		
		/// <summary>
		/// arrow_1_* events are chosen when makeOffset is false, which setData passes for places
		/// outside 1 to 3.
		/// </summary>
		public virtual void userItem_Arrow1Rise()
		{
			BaseState fsm = ((ControlNode) (this._userItem) ).StateMachine;
			Event stateEvent = new ParamEvent<string>("arrow_1_rise");
			fsm.SendEvent(stateEvent);
		}
		
		
		public virtual void userItem_Arrow1Fall()
		{
			BaseState fsm = ((ControlNode) (this._userItem) ).StateMachine;
			Event stateEvent = new ParamEvent<string>("arrow_1_fall");
			fsm.SendEvent(stateEvent);
		}
		
		
		/// <summary>
		/// arrow_2_* events are chosen when makeOffset is true, which setData passes for places 1
		/// to 3.
		/// </summary>
		public virtual void userItem_Arrow2Rise()
		{
			BaseState fsm = ((ControlNode) (this._userItem) ).StateMachine;
			Event stateEvent = new ParamEvent<string>("arrow_2_rise");
			fsm.SendEvent(stateEvent);
		}
		
		
		public virtual void userItem_Arrow2Fall()
		{
			BaseState fsm = ((ControlNode) (this._userItem) ).StateMachine;
			Event stateEvent = new ParamEvent<string>("arrow_2_fall");
			fsm.SendEvent(stateEvent);
		}
		
		
		/// <summary>
		/// Every row gets one line_* event from setStatus, whether or not it is the current
		/// player's.
		/// </summary>
		public virtual void userItem_LinePromoted()
		{
			BaseState fsm = ((ControlNode) (this._userItem) ).StateMachine;
			Event stateEvent = new ParamEvent<string>("line_promoted");
			fsm.SendEvent(stateEvent);
		}
		
		
		public virtual void userItem_LineStaying()
		{
			BaseState fsm = ((ControlNode) (this._userItem) ).StateMachine;
			Event stateEvent = new ParamEvent<string>("line_staying");
			fsm.SendEvent(stateEvent);
		}
		
		
		public virtual void userItem_LineDemoted()
		{
			BaseState fsm = ((ControlNode) (this._userItem) ).StateMachine;
			Event stateEvent = new ParamEvent<string>("line_demoted");
			fsm.SendEvent(stateEvent);
		}
		
		
		/// <summary>
		/// Creates the avatar with the given cache and adds it under _userImage; setImage and
		/// setData rely on this having run.
		/// </summary>
		public virtual void setupWebImage(IWebImageCache cache)
		{
			this._webImageView = new WebImageSceneObject(base.Game, this._webImageLoader, cache);
			((ContainerNode) (this._userImage) ).AddChild(((AbstractNode) (this._webImageView) ));
		}
		
		
		public virtual void setData(LeaguePlayerModel model)
		{
			this.setPosition(model.position);
			this.setWinningPoints(model.winningPoints);
			Size imageSize = default(Size);
			imageSize = ((Size) (((AbstractNode) (this._userImage) ).BoundingRect.Size) );
			// The avatar URI is sized to the _userImage bounds at the time of the call.
			this.setImage(NetworkUtils.getPlayerImageUri(((string) (model.imageUrl) ), null, imageSize));
			this.setStatus(((int) (model.status) ), ((bool) (model.isYou) ));
			// makeOffset is true only for places 1 to 3. For example, place 2 with a positive
			// trend sends arrow_2_rise, while place 7 sends arrow_1_rise.
			this.setTrend(((int) (model.trend) ), ((bool) (Runtime.compare((model.position), (1)) >= 0)) && ((bool) (Runtime.compare((model.position), (3)) <= 0)));
		}
		
		
		/// <summary>
		/// Places 1 to 3 send "place_1" to "place_3", so place 3 gives "place_3". Any other value,
		/// including 0 or a negative number, sends "place_x".
		/// </summary>
		public virtual void setPosition(int position)
		{
			string textPosition = Std.@string(((object) (position) ));
			((TextRendererNode) (this._txtPlace) ).EditedLine.Text = textPosition;
			bool rightState = (Runtime.compare((position), (1)) >= 0) && (Runtime.compare((position), (3)) <= 0);
			if (((bool) (rightState) ))
			{
				string @event = Std.@string(((object) (Runtime.concat("place_", ((string) (Std.@string(((object) (position) ))) ))) ));
				BaseState fsm = ((ControlNode) (this._userItem) ).StateMachine;
				Event stateEvent = new ParamEvent<string>(((string) (@event) ));
				fsm.SendEvent(stateEvent);
			}
			else
			{
				this.userItem_PlaceX();
			}
		}
		
		
		public virtual void setWinningPoints(double points)
		{
			// The text from TextUtils.amountToShortString, called with the flags false and true,
			// gets " pts." appended; the number format itself comes from that helper.
			string text = Runtime.concat(TextUtils.amountToShortString(((double) (points) ), new global::haxe.lang.Null<bool>(false, true), new global::haxe.lang.Null<bool>(true, true)), " pts.");
			((TextRendererNode) (this._txtBalance) ).EditedLine.Text = text;
		}
		
		
		/// <summary>
		/// The avatar stays hidden until the loaded signal reports a value, and the handler is
		/// subscribed before set_url so it is in place before loading starts.
		/// </summary>
		public virtual void setImage(string imageUrl)
		{
			((GameComponent) (this._webImageView) ).Visible = false;
			LeaguePlayerView _gthis = ((LeaguePlayerView) (this) );
			momo.signals.SignalBase1<bool> this1 = ((momo.signals.SignalBase1<bool>) (this._webImageView.loaded) );
			// If the signal has no handler yet, the new one becomes _singleSlot. If it has exactly
			// one, that handler moves into a new _slots array and the check below pushes the new
			// one. If _slots already exists, the new handler is pushed directly.
			if (this1._slots == null)
			{
				if (this1._singleSlot == null)
				{
					this1._singleSlot = new momo.signals.SignalSlot<object>(((object) (new LeaguePlayerView_setImage_167__Fun_0(_gthis)) ), ((bool) (true) ));
				}
				else
				{
					this1._slots = new Array<object>(new object[]{this1._singleSlot});
					this1._singleSlot = null;
				}
			}
			if (this1._slots != null)
			{
				this1._slots.push(new momo.signals.SignalSlot<object>(((object) (new LeaguePlayerView_setImage_167__Fun(_gthis)) ), ((bool) (true) )));
			}
			Size imageSize = default(Size);
			imageSize = ((Size) (((AbstractNode) (this._userImage) ).BoundingRect.Size) );
			this._webImageView.set_url(((string) (NetworkUtils.getPlayerImageUri(((string) (imageUrl) ), null, ((Size) (imageSize) ))) ));
		}
		
		
		/// <summary>
		/// Status 1 selects promoted, 2 selects staying, and any other value, such as 0 or 3,
		/// selects demoted. Status 2 on another player's row sends line_staying then up_user; on
		/// the current player's row it sends line_staying then up_staying.
		/// </summary>
		public virtual void setStatus(int status, bool isYou)
		{
			if (Runtime.eq((status), (1)))
			{
				this.userItem_LinePromoted();
				if (((bool) (isYou) ))
				{
					this.userItem_UpPromoted();
				}
			}
			else if (Runtime.eq((status), (2)))
			{
				this.userItem_LineStaying();
				if (((bool) (isYou) ))
				{
					this.userItem_UpStaying();
				}
			}
			else
			{
				this.userItem_LineDemoted();
				if (((bool) (isYou) ))
				{
					this.userItem_UpDemoted();
				}
			}
			if (!(((bool) (isYou) )))
			{
				this.userItem_UpUser();
			}
		}
		
		
		/// <summary>
		/// The sign of trend picks rise, fall or off, and makeOffset picks arrow_2 over arrow_1.
		/// Trend −3 with makeOffset true sends arrow_2_fall, and trend 0 sends arrow_off whatever
		/// makeOffset is.
		/// </summary>
		public virtual void setTrend(int trend, bool makeOffset)
		{
			if (trend > 0)
			{
				if (((bool) (makeOffset) ))
				{
					this.userItem_Arrow2Rise();
				}
				else
				{
					this.userItem_Arrow1Rise();
				}
			}
			else if (trend < 0)
			{
				if (((bool) (makeOffset) ))
				{
					this.userItem_Arrow2Fall();
				}
				else
				{
					this.userItem_Arrow1Fall();
				}
			}
			else
			{
				this.userItem_ArrowOff();
			}
		}
		
		
		public virtual void prepareProperties()
		{
			global::System.Collections.Generic.List<global::Evtero.Components.GameComponent> this1 = new global::System.Collections.Generic.List<global::Evtero.Components.GameComponent>();
			this._views = this1;
			{
				List<AbstractNode> list = Enumerable.ToList<AbstractNode>(((System.Collections.Generic.IEnumerable<AbstractNode>) (this._sceneObject.Children) ));
				object iter_it = ((object) (CsList_Impl_.iterator<AbstractNode>(((List<AbstractNode>) (list) ))) );
				// hasNext and next are called by name through the haxe.lang runtime, and each
				// child is cast to GameComponent as it is added.
				while (((bool) (Runtime.toBool(Runtime.callField(iter_it, "hasNext", 407283053, null))) ))
				{
					AbstractNode item = ((AbstractNode) (Runtime.callField(iter_it, "next", 1224901875, null)) );
					this._views.Add(((GameComponent) (item) ));
				}
			}
			Rectangle itemSizeRect = default(global::Evtero.Rectangle);
			{
				global::System.Collections.Generic.List<global::Evtero.Scene.V3.AbstractNode> enum_this1 = Enumerable.ToList<AbstractNode>(((System.Collections.Generic.IEnumerable<AbstractNode>) (this._sceneObject.Children) ));
				// Only the first child's bounding rectangle is used, so the scene needs at least
				// one top-level child or this index throws.
				AbstractNode @choice = enum_this1[0];
				itemSizeRect = ((Rectangle) (@choice.BoundingRect) );
			}
			this._itemSize = ((Size) (itemSizeRect.Size) );
		}
		
		
		private Size _get_ItemSize()
		{
			return ((Size) (this._itemSize) );
		}
		
		
		private List<GameComponent> _get_Views()
		{
			return ((List<GameComponent>) (this._views) );
		}
		
	}
	
}


namespace lorvinor.presenters
{
	/// <summary>
	/// setImage places this handler in the signal's single slot; it sets the avatar's Visible to
	/// the boolean the loaded signal emits.
	/// </summary>
	public class LeaguePlayerView_setImage_167__Fun_0 : global::haxe.lang.Function
	{
		public LeaguePlayerView_setImage_167__Fun_0(LeaguePlayerView _g) : base(1, 0)
		{
			this._g = _g;
		}
		
		
		public LeaguePlayerView _g;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			// The argument arrives either as a dynamic object or, when that is undefined, as the
			// float parameter; both paths convert to bool.
			bool visible = ( __fn_dyn1 == global::haxe.lang.Runtime.undefined ) ? global::haxe.lang.Runtime.toBool(((object) (__fn_float1) )) : global::haxe.lang.Runtime.toBool(__fn_dyn1);
			((GameComponent) (this._g._webImageView) ).Visible = ((bool) (visible) );
			return null;
		}
		
	}
	
}


namespace lorvinor.presenters
{
	/// <summary>
	/// Behaves like the handler above; setImage pushes this one when the signal already keeps a
	/// slot list.
	/// </summary>
	public class LeaguePlayerView_setImage_167__Fun : global::haxe.lang.Function
	{
		public LeaguePlayerView_setImage_167__Fun(LeaguePlayerView _g) : base(1, 0)
		{
			this._g = _g;
		}
		
		
		public LeaguePlayerView _g;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			bool visible = ( __fn_dyn1 == global::haxe.lang.Runtime.undefined ) ? global::haxe.lang.Runtime.toBool(((object) (__fn_float1) )) : global::haxe.lang.Runtime.toBool(__fn_dyn1);
			((GameComponent) (this._g._webImageView) ).Visible = ((bool) (visible) );
			return null;
		}
		
	}
	
}
