/*
 * A single clickable chat line for a scrolling list. It finds its button and text node in its
 * scene, plays a click sound through the game table sounds, and exposes its child nodes and its
 * size to the list. The constructor hooks up the click sound, then records the children and the
 * first child's size. The list's binding sets the text later through set_message, and Dispose
 * unhooks the sound.
 */
using Evtero.Components;
using Evtero.Content;
using Evtero.MVC;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;
using lorvinor.sound;
using sydenor.common.ui;
using System;
using System.Collections.Generic;

namespace lorvinor.presenters
{
	public class ChatLine : global::sydenor.common.ui.UIControl, global::Evtero.MVC.IScrollItem, global::System.IDisposable
	{
		/// <summary>
		/// Scene metadata whose inner array holds the line's scene path and a second value.
		/// </summary>
		public static object __meta__;

		static ChatLine()
		{
			object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Games/sceneBtnChatLine.object", 0})}, new int[]{}, new double[]{});
			__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[]{}, new double[]{});
		}

		public global::lorvinor.sound.GameTableSounds _gameSounds;

		/// <summary>
		/// Every direct child of the scene object, filled in prepareProperties and exposed
		/// read-only through Views.
		/// </summary>
		public global::System.Collections.Generic.List<global::Evtero.Components.GameComponent> _views;

		/// <summary>
		/// Size of the first child's bounding rectangle; ChatListView uses it as the table's column
		/// width and row height.
		/// </summary>
		public global::Evtero.Size _itemSize;

		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnChatLine;

		public global::Evtero.Scene.V3.BitmapTextNode _txt;

		public ChatLine(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager)
		{
			// addSounds subscribes to _btnChatLine, so that field must already be set by the time
			// this constructor body runs.
			this.addSounds(((global::lorvinor.sound.SoundController) (soundController) ));
			this.prepareProperties();
		}

		public global::Evtero.Size ItemSize
		{
			get
			{
				return this._get_ItemSize();
			}
		}

		public global::System.Collections.Generic.IReadOnlyList<global::Evtero.Components.GameComponent> Views
		{
			get
			{
				return this._get_Views();
			}
		}

		public override void initializeComponents()
		{
			this._btnChatLine = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnChatLine");
			this._txt = this._btnChatLine.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txt");
			base.initializeComponents();
		}

		/// <summary>
		/// Writes the text into the line's text node and returns it, in the style of a property
		/// setter.
		/// </summary>
		public virtual string set_message(string text)
		{
			global::Evtero.Utils.EditedLine textLine = this._txt.EditedLine;
			textLine.Text = text;
			return text;
		}

		public virtual void prepareProperties()
		{
			global::System.Collections.Generic.List<global::Evtero.Components.GameComponent> views = new global::System.Collections.Generic.List<global::Evtero.Components.GameComponent>();
			this._views = views;
			// The children are copied into a list and then walked with the runtime iterator; each
			// child is cast to GameComponent.
			object childIterator = global::wrappers._CsList.CsList_Impl_.iterator<global::Evtero.Scene.V3.AbstractNode>(global::System.Linq.Enumerable.ToList<global::Evtero.Scene.V3.AbstractNode>(this._sceneObject.Children));
			while (((bool) (global::haxe.lang.Runtime.callField(childIterator, "hasNext", 407283053, ((global::Array) (null) ))) )) {
				global::Evtero.Scene.V3.AbstractNode c = ((global::Evtero.Scene.V3.AbstractNode) (global::haxe.lang.Runtime.callField(childIterator, "next", 1224901875, ((global::Array) (null) ))) );
				this._views.Add(((global::Evtero.Components.GameComponent) (((global::Evtero.Scene.V3.AbstractNode) (c) )) ));
			}
			// The item size comes only from the first child; with no children, indexing the empty
			// list throws ArgumentOutOfRangeException.
			global::Evtero.Scene.V3.AbstractNode firstChild = global::System.Linq.Enumerable.ToList<global::Evtero.Scene.V3.AbstractNode>(this._sceneObject.Children)[0];
			global::Evtero.Rectangle firstChildRect = firstChild.BoundingRect;
			this._itemSize = firstChildRect.Size;
		}

		private global::System.Collections.Generic.List<global::Evtero.Components.GameComponent> _get_Views()
		{
			return this._views;
		}

		private global::Evtero.Size _get_ItemSize()
		{
			return this._itemSize;
		}

		public virtual void addSounds(global::lorvinor.sound.SoundController soundController)
		{
			// The sounds object is kept so that each click can play through it.
			this._gameSounds = soundController.getGameTableSounds();
			this._btnChatLine.Clicked += new global::System.Action(this.playClickSound);
		}

		/// <summary>
		/// Detaches the click handler that addSounds attached; Dispose calls it.
		/// </summary>
		public virtual void removeSounds()
		{
			this._btnChatLine.Clicked -= new global::System.Action(this.playClickSound);
		}

		public virtual void playClickSound()
		{
			this._gameSounds.playSound("chatButtonClicked", default(global::haxe.lang.Null<bool>));
		}

		protected override void Dispose(bool disposing)
		{
			// Sounds are removed on the first Dispose only; IsDisposed is set after it returns.
			if (!(((bool) (this.IsDisposed) ))) {
				this.removeSounds();
			}
			base.Dispose(((bool) (disposing) ));
		}

	}
}
