/*
 * Shows one row of the invite-friends list: a friend's name, a web-loaded picture and a selection
 * checkbox. It is built on a scene object whose child nodes are looked up in initializeComponents.
 * setupCache must be called before set_data, because set_data uses the web image view that
 * setupCache creates. The picture stays hidden until the image view's loaded signal reports
 * success. Through IScrollItem it reports its own size and a view list that contains only itself.
 */
using System;
using Evtero.Components;
using sydenor.common.network;
using sydenor.common.ui.controls;
using Evtero.Content;
using Evtero.Utils;
using lorvinor.facebook;
using momo.signals;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.MVC;
using lorvinor.sound;
using lorvinor.utils;
using System.Collections.Generic;
using haxe.lang;

namespace lorvinor.presenters.invitefriends
{
	public class SimpleFacebookFriendPresenter : sydenor.common.ui.UIControl, IScrollItem
	{
        public List<GameComponent> _views;

		public Evtero.Size _itemSize;

		public SoundController _soundController;

		public FacebookFriend data;

		public WebImageSceneObject _webImageView;

		public WebImageLoader _webImageLoader;

        public RightLanguageText _rightLanguageText;

		public ControlNode _inviteFriendsItem;

		public CheckBoxNode _switcher;

		public ControlNode _userImage;

		public TtfTextNode _txtName;

		public static object __meta__;

		/// <summary>
		/// Stores the item's scene asset path in nested DynamicObject metadata. The integer keys
		/// are kept exactly as they are.
		/// </summary>
		static SimpleFacebookFriendPresenter()
		{
            object a = new DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"Popups/InviteFriends/inviteFriendsItem0.object", 0})}, new int[]{}, new double[]{});
            SimpleFacebookFriendPresenter.__meta__ = new DynamicObject(new int[]{5541879}, new object[]{a}, new int[]{}, new double[]{});
		}

		/// <summary>
		/// prepareProperties runs last, so ItemSize is the scene object's bounding size at
		/// construction and is not updated later.
		/// </summary>
		public SimpleFacebookFriendPresenter(ContainerNode rootSceneObject, IHierarchicContentManager contentManager, WebImageLoader webImageLoader, SoundController soundController)
            : base(rootSceneObject, contentManager)
        {
            this._soundController = soundController;
            this._webImageLoader = webImageLoader;
            this._rightLanguageText = new RightLanguageText();
            GenericSounds a = this._soundController.getGenericSound("POPUP");
            a.initButtonsSound(this);
            this.prepareProperties();
        }

        public Evtero.Size ItemSize {
            get
            {
                return _get_ItemSize ();
            }
        }

        public System.Collections.Generic.IReadOnlyList<Evtero.Components.GameComponent> Views {
            get
            {
                return _get_Views ();
            }
        }

        /// <summary>
        /// Creates the picture view and parents it under the userImage node, so _userImage must
        /// already be found.
        /// </summary>
        public virtual void setupCache(IWebImageCache cache)
        {
            this._webImageView = new WebImageSceneObject(this.Game, this._webImageLoader, cache);
            this._userImage.AddChild(this._webImageView);
        }

		/// <summary>
		/// Entries with id "-1" only hide the row. For any other entry the name and checkbox are
		/// filled in and image loading starts. The picture is hidden first and onImageLoaded
		/// reveals it. data is stored in both cases.
		/// </summary>
		public virtual FacebookFriend set_data(FacebookFriend value)
		{
            if (!string.Equals(value.id, "-1"))
            {
                string a = Runtime.concat(Runtime.concat(value.firstName, " "), value.lastName);
                string b = this.formatName(a);
                EditedLine c = this._txtName.EditedLine;
                c.Text = b;
                string d = b;
                this._webImageView.Visible = false;
                SignalBase1<bool> e = this._webImageView.loaded;
                Function f = new Closure(this, "onImageLoaded", 60387041);
                if (e._slots == null)
                {
                    if (e._singleSlot == null)
                    {
                        e._singleSlot = new SignalSlot<object>((object)f, true);
                    }
                    else
                    {
                        e._slots = new Array<object>(new object[]{e._singleSlot});
                        e._singleSlot = null;
                    }
                }

                {
                    if (e._slots != null)
                    {
                        e._slots.push(new SignalSlot<object>((object)f, true));
                    }
                }
                this._webImageView.set_url(value.imageUrl);
                this._switcher.Checked = value.selected;
                this.Visible = true;
            }
            else
            {
                this.Visible = false;
            }

            return this.data = value;
		}

		/// <summary>
		/// Names longer than 17 characters are cut to 16 and get "...", so a 20-character name
		/// becomes 19 characters while a 17-character name is kept. The result then goes through
		/// RightLanguageText.
		/// </summary>
		public virtual string formatName(string name)
		{
			string a = null;
			if (name.Length > 17)
			{
				a = ((string)(haxe.lang.StringExt.substr(name, 0, new haxe.lang.Null<int>(16, true))) + "...");
			}
			else
			{
				a = name;
			}

			return this._rightLanguageText.@set(a).toString();
		}

		public virtual void onImageLoaded(bool loaded)
		{
			this._webImageView.Visible = loaded;
		}

		/// <summary>
		/// The loaded signal is disposed only on explicit disposal and only if setupCache created
		/// the image view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (object)this._webImageView != null)
			{
				this._webImageView.loaded.dispose();
			}

			base.Dispose(disposing);
		}

		public virtual void prepareProperties()
		{
			List<GameComponent> a = null;
			a = new List<GameComponent>();
			this._views = a;
			this._views.Add(this);
			Evtero.Rectangle b = this._sceneObject.BoundingRect;
			this._itemSize = b.Size;
		}

		private List<GameComponent> _get_Views()
		{
			return this._views;
		}

		private Evtero.Size _get_ItemSize()
		{
			return this._itemSize;
		}

		/// <summary>
		/// The three child nodes are looked up under the inviteFriendsItem node, not under the
		/// root. The base implementation runs after them.
		/// </summary>
		public override void initializeComponents()
		{
			this._inviteFriendsItem = this._sceneObject.FindById<ControlNode>("inviteFriendsItem");
			this._switcher = _inviteFriendsItem.FindById<CheckBoxNode>("switcher");
			this._userImage = _inviteFriendsItem.FindById<ControlNode>("userImage");
			this._txtName = _inviteFriendsItem.FindById<TtfTextNode>("txtName");
			base.initializeComponents();
		}
	}
}
