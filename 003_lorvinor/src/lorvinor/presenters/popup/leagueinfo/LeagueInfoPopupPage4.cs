/*
 * Shows a page of seven league lines (line0 to line6), each with a name, a player count and a bar
 * scaled against the largest league. After the base class builds the scene, initializeComponents
 * caches the nodes by id. setup then sorts the given LeagueInfoDTO array by player count, writes
 * each league into the line picked from its id, and writes the total count. Each line is sent a
 * default or selected state depending on whether its league carries a user photo, and the page's
 * single web image goes into the selected line's photo container. The four state overrides forward
 * to the page node's state machine.
 */
using System;

namespace lorvinor.presenters.popup.leagueinfo {
	public class LeagueInfoPopupPage4 : LeagueInfoPage {
		
		/// <summary>
		/// Set once by the static constructor; it holds a nested object whose only value is the
		/// scene asset path for this page.
		/// </summary>
		public static object __meta__;
		/// <summary>
		/// Root for the remaining lookups: the seven line nodes and the total counter are searched
		/// under it.
		/// </summary>
		public Evtero.Scene.V3.ControlNode _page;
		public Evtero.Scene.V3.ControlNode _line0;
		public Evtero.Scene.V3.ControlNode _line1;
		public Evtero.Scene.V3.ControlNode _line2;
		public Evtero.Scene.V3.ControlNode _line3;
		public Evtero.Scene.V3.ControlNode _line4;
		public Evtero.Scene.V3.ControlNode _line5;
		public Evtero.Scene.V3.ControlNode _line6;
		public Evtero.Scene.V3.BitmapTextNode _txtTotalPlayers;
		/// <summary>
		/// Each line has a default and a selected variant of its bar and players text. setup writes
		/// only to the pair that matches the state it sends to that line.
		/// </summary>
		public Evtero.Scene.V3.Widgets.ProgressBarNode _line0progressDefault;
		public Evtero.Scene.V3.Widgets.ProgressBarNode _line1progressDefault;
		public Evtero.Scene.V3.Widgets.ProgressBarNode _line2progressDefault;
		public Evtero.Scene.V3.Widgets.ProgressBarNode _line3progressDefault;
		public Evtero.Scene.V3.Widgets.ProgressBarNode _line4progressDefault;
		public Evtero.Scene.V3.Widgets.ProgressBarNode _line5progressDefault;
		public Evtero.Scene.V3.Widgets.ProgressBarNode _line6progressDefault;
		public Evtero.Scene.V3.Widgets.ProgressBarNode _line0progressSelected;
		public Evtero.Scene.V3.Widgets.ProgressBarNode _line1progressSelected;
		public Evtero.Scene.V3.Widgets.ProgressBarNode _line2progressSelected;
		public Evtero.Scene.V3.Widgets.ProgressBarNode _line3progressSelected;
		public Evtero.Scene.V3.Widgets.ProgressBarNode _line4progressSelected;
		public Evtero.Scene.V3.Widgets.ProgressBarNode _line5progressSelected;
		public Evtero.Scene.V3.Widgets.ProgressBarNode _line6progressSelected;
		public Evtero.Scene.V3.BitmapTextNode _line0txtLeagueName;
		public Evtero.Scene.V3.BitmapTextNode _line1txtLeagueName;
		public Evtero.Scene.V3.BitmapTextNode _line2txtLeagueName;
		public Evtero.Scene.V3.BitmapTextNode _line3txtLeagueName;
		public Evtero.Scene.V3.BitmapTextNode _line4txtLeagueName;
		public Evtero.Scene.V3.BitmapTextNode _line5txtLeagueName;
		public Evtero.Scene.V3.BitmapTextNode _line6txtLeagueName;
		public Evtero.Scene.V3.BitmapTextNode _line0txtPlayersDefault;
		public Evtero.Scene.V3.BitmapTextNode _line1txtPlayersDefault;
		public Evtero.Scene.V3.BitmapTextNode _line2txtPlayersDefault;
		public Evtero.Scene.V3.BitmapTextNode _line3txtPlayersDefault;
		public Evtero.Scene.V3.BitmapTextNode _line4txtPlayersDefault;
		public Evtero.Scene.V3.BitmapTextNode _line5txtPlayersDefault;
		public Evtero.Scene.V3.BitmapTextNode _line6txtPlayersDefault;
		public Evtero.Scene.V3.BitmapTextNode _line0txtPlayersSelected;
		public Evtero.Scene.V3.BitmapTextNode _line1txtPlayersSelected;
		public Evtero.Scene.V3.BitmapTextNode _line2txtPlayersSelected;
		public Evtero.Scene.V3.BitmapTextNode _line3txtPlayersSelected;
		public Evtero.Scene.V3.BitmapTextNode _line4txtPlayersSelected;
		public Evtero.Scene.V3.BitmapTextNode _line5txtPlayersSelected;
		public Evtero.Scene.V3.BitmapTextNode _line6txtPlayersSelected;
		/// <summary>
		/// These containers sit under each line's selected bar, not directly under the line.
		/// </summary>
		public Evtero.Scene.V3.ContainerNode _line0progressSelectedphotoCont;
		public Evtero.Scene.V3.ContainerNode _line1progressSelectedphotoCont;
		public Evtero.Scene.V3.ContainerNode _line2progressSelectedphotoCont;
		public Evtero.Scene.V3.ContainerNode _line3progressSelectedphotoCont;
		public Evtero.Scene.V3.ContainerNode _line4progressSelectedphotoCont;
		public Evtero.Scene.V3.ContainerNode _line5progressSelectedphotoCont;
		public Evtero.Scene.V3.ContainerNode _line6progressSelectedphotoCont;
		/// <summary>
		/// One image object serves the whole page. It is created in the constructor and added to a
		/// line's photo container by setup.
		/// </summary>
		public sydenor.common.ui.controls.WebImageSceneObject _userPhoto;
		
		/// <summary>
		/// Builds the metadata object that carries the scene path
		/// "Popups/LeagueInfo/scenePage4.object".
		/// </summary>
		static LeagueInfoPopupPage4() {
			object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/LeagueInfo/scenePage4.object"})}, new int[]{}, new double[]{});
			global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage4.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[]{}, new double[]{});
		}
		
		/// <summary>
		/// Only creates the shared user photo here. It joins the scene only when setup meets a
		/// league with a non-null userPhoto.
		/// </summary>
		public LeagueInfoPopupPage4(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, sydenor.common.network.WebImageLoader webImageLoader) : base(rootSceneObject, contentManager) {
			
			this._userPhoto = new sydenor.common.ui.controls.WebImageSceneObject(this.Game, webImageLoader, null);
		}
		
		/// <summary>
		/// Order matters because each lookup searches under a node found earlier: page before the
		/// lines, the lines before their children, and the selected bars before their photo
		/// containers. The base call runs last, once every field is set.
		/// </summary>
		public override void initializeComponents() {
			this._page = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("page");
			this._line0 = ((global::Evtero.Scene.V3.AbstractNode)this._page).FindById<global::Evtero.Scene.V3.ControlNode>("line0");
			this._line1 = ((global::Evtero.Scene.V3.AbstractNode)this._page).FindById<global::Evtero.Scene.V3.ControlNode>("line1");
			this._line2 = ((global::Evtero.Scene.V3.AbstractNode)this._page).FindById<global::Evtero.Scene.V3.ControlNode>("line2");
			this._line3 = ((global::Evtero.Scene.V3.AbstractNode)this._page).FindById<global::Evtero.Scene.V3.ControlNode>("line3");
			this._line4 = ((global::Evtero.Scene.V3.AbstractNode)this._page).FindById<global::Evtero.Scene.V3.ControlNode>("line4");
			this._line5 = ((global::Evtero.Scene.V3.AbstractNode)this._page).FindById<global::Evtero.Scene.V3.ControlNode>("line5");
			this._line6 = ((global::Evtero.Scene.V3.AbstractNode)this._page).FindById<global::Evtero.Scene.V3.ControlNode>("line6");
			this._txtTotalPlayers = ((global::Evtero.Scene.V3.AbstractNode)this._page).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtTotalPlayers");
			this._line0progressDefault = ((global::Evtero.Scene.V3.AbstractNode)this._line0).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressDefault");
			this._line1progressDefault = ((global::Evtero.Scene.V3.AbstractNode)this._line1).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressDefault");
			this._line2progressDefault = ((global::Evtero.Scene.V3.AbstractNode)this._line2).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressDefault");
			this._line3progressDefault = ((global::Evtero.Scene.V3.AbstractNode)this._line3).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressDefault");
			this._line4progressDefault = ((global::Evtero.Scene.V3.AbstractNode)this._line4).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressDefault");
			this._line5progressDefault = ((global::Evtero.Scene.V3.AbstractNode)this._line5).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressDefault");
			this._line6progressDefault = ((global::Evtero.Scene.V3.AbstractNode)this._line6).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressDefault");
			this._line0progressSelected = ((global::Evtero.Scene.V3.AbstractNode)this._line0).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressSelected");
			this._line1progressSelected = ((global::Evtero.Scene.V3.AbstractNode)this._line1).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressSelected");
			this._line2progressSelected = ((global::Evtero.Scene.V3.AbstractNode)this._line2).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressSelected");
			this._line3progressSelected = ((global::Evtero.Scene.V3.AbstractNode)this._line3).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressSelected");
			this._line4progressSelected = ((global::Evtero.Scene.V3.AbstractNode)this._line4).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressSelected");
			this._line5progressSelected = ((global::Evtero.Scene.V3.AbstractNode)this._line5).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressSelected");
			this._line6progressSelected = ((global::Evtero.Scene.V3.AbstractNode)this._line6).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressSelected");
			this._line0txtLeagueName = ((global::Evtero.Scene.V3.AbstractNode)this._line0).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueName");
			this._line1txtLeagueName = ((global::Evtero.Scene.V3.AbstractNode)this._line1).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueName");
			this._line2txtLeagueName = ((global::Evtero.Scene.V3.AbstractNode)this._line2).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueName");
			this._line3txtLeagueName = ((global::Evtero.Scene.V3.AbstractNode)this._line3).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueName");
			this._line4txtLeagueName = ((global::Evtero.Scene.V3.AbstractNode)this._line4).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueName");
			this._line5txtLeagueName = ((global::Evtero.Scene.V3.AbstractNode)this._line5).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueName");
			this._line6txtLeagueName = ((global::Evtero.Scene.V3.AbstractNode)this._line6).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueName");
			this._line0txtPlayersDefault = ((global::Evtero.Scene.V3.AbstractNode)this._line0).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersDefault");
			this._line1txtPlayersDefault = ((global::Evtero.Scene.V3.AbstractNode)this._line1).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersDefault");
			this._line2txtPlayersDefault = ((global::Evtero.Scene.V3.AbstractNode)this._line2).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersDefault");
			this._line3txtPlayersDefault = ((global::Evtero.Scene.V3.AbstractNode)this._line3).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersDefault");
			this._line4txtPlayersDefault = ((global::Evtero.Scene.V3.AbstractNode)this._line4).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersDefault");
			this._line5txtPlayersDefault = ((global::Evtero.Scene.V3.AbstractNode)this._line5).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersDefault");
			this._line6txtPlayersDefault = ((global::Evtero.Scene.V3.AbstractNode)this._line6).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersDefault");
			this._line0txtPlayersSelected = ((global::Evtero.Scene.V3.AbstractNode)this._line0).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersSelected");
			this._line1txtPlayersSelected = ((global::Evtero.Scene.V3.AbstractNode)this._line1).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersSelected");
			this._line2txtPlayersSelected = ((global::Evtero.Scene.V3.AbstractNode)this._line2).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersSelected");
			this._line3txtPlayersSelected = ((global::Evtero.Scene.V3.AbstractNode)this._line3).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersSelected");
			this._line4txtPlayersSelected = ((global::Evtero.Scene.V3.AbstractNode)this._line4).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersSelected");
			this._line5txtPlayersSelected = ((global::Evtero.Scene.V3.AbstractNode)this._line5).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersSelected");
			this._line6txtPlayersSelected = ((global::Evtero.Scene.V3.AbstractNode)this._line6).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersSelected");
			// Depends on the selected bars found just above; a null bar here would fail the
			// cast-and-search.
			this._line0progressSelectedphotoCont = ((global::Evtero.Scene.V3.AbstractNode)this._line0progressSelected).FindById<global::Evtero.Scene.V3.ContainerNode>("photoCont");
			this._line1progressSelectedphotoCont = ((global::Evtero.Scene.V3.AbstractNode)this._line1progressSelected).FindById<global::Evtero.Scene.V3.ContainerNode>("photoCont");
			this._line2progressSelectedphotoCont = ((global::Evtero.Scene.V3.AbstractNode)this._line2progressSelected).FindById<global::Evtero.Scene.V3.ContainerNode>("photoCont");
			this._line3progressSelectedphotoCont = ((global::Evtero.Scene.V3.AbstractNode)this._line3progressSelected).FindById<global::Evtero.Scene.V3.ContainerNode>("photoCont");
			this._line4progressSelectedphotoCont = ((global::Evtero.Scene.V3.AbstractNode)this._line4progressSelected).FindById<global::Evtero.Scene.V3.ContainerNode>("photoCont");
			this._line5progressSelectedphotoCont = ((global::Evtero.Scene.V3.AbstractNode)this._line5progressSelected).FindById<global::Evtero.Scene.V3.ContainerNode>("photoCont");
			this._line6progressSelectedphotoCont = ((global::Evtero.Scene.V3.AbstractNode)this._line6progressSelected).FindById<global::Evtero.Scene.V3.ContainerNode>("photoCont");
			base.initializeComponents();
		}
		
		/// <summary>
		/// Each of these four methods sends one named event to the page node's state machine. The
		/// state overrides at the end of the class call them.
		/// </summary>
		public virtual void page_Empty() {
			this._page.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("empty"));
		}
		
		public virtual void page_Static() {
			this._page.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("static"));
		}
		
		public virtual void page_Show() {
			this._page.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("show"));
		}
		
		public virtual void page_Hide() {
			this._page.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("hide"));
		}
		
		/// <summary>
		/// Fills the page from league data. leagues is sorted in place, so the caller's array order
		/// changes. It must hold at least one entry, because index 0 is read without a check.
		/// </summary>
		public virtual void setup(Array<object> leagues, int totalPlayers) {
			// The comparer is kept in a static field: it is built on the first call and reused on
			// every later call.
			global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage4_setup_230__Fun comparer;
			if (global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage4_setup_230__Fun.__hx_current != null) {
				comparer = global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage4_setup_230__Fun.__hx_current;
			} else {
				comparer = new global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage4_setup_230__Fun();
				global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage4_setup_230__Fun.__hx_current = comparer;
			}
			// Sorts descending by playersAmount (see the comparer's return values).
			leagues.sort(comparer);
			// After the sort the first entry has the most players, so its count is the 100% mark
			// for every bar.
			int playersMax = ((global::lorvinor.data.dto.LeagueInfoDTO)(leagues[0])).playersAmount;
			{
				int index = 0;
				
				while (index < leagues.length) {
					global::lorvinor.data.dto.LeagueInfoDTO league = ((global::lorvinor.data.dto.LeagueInfoDTO)(leagues[index]));
					
					++index;
					// League ids start at 1 and scene lines at 0: id 1 fills line0 and id 7 fills
					// line6. The line is chosen by id, not by sorted position, so the sort only
					// decides playersMax.
					int leagueId = (league.id - 1);
					// Searched from the scene root rather than from _page, using the string "line"
					// plus the index.
					global::Evtero.Scene.V3.ControlNode found = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>(global::haxe.lang.Runtime.concat("line", global::haxe.lang.Runtime.toString(leagueId)));
					// A league whose line is not found is skipped with no error. For example, id 0
					// asks for "line-1".
					if ((found) != null) {
						global::Evtero.Scene.V3.ControlNode node = found;
						
						// A null userPhoto gives the line its default look. A non-null one
						// switches the line to the selected look and shows the photo.
						if (((bool)(((string)(league.userPhoto) is null)))) {
							node.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("default"));
						} else {
							node.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("selected"));
							// The photo container is found under this line node, so the image
							// lands on the line being filled.
							global::Evtero.Scene.V3.ContainerNode photoCont = ((global::Evtero.Scene.V3.AbstractNode)node).FindById<global::Evtero.Scene.V3.ContainerNode>("photoCont");
							photoCont.AddChild(((global::Evtero.Scene.V3.AbstractNode)(this._userPhoto)));
							global::Evtero.Size size = default(global::Evtero.Size);
							// The image's own bounding size is read after it is added. That size
							// goes to getPlayerImageUri together with the photo value to build the
							// URL.
							size = ((global::Evtero.Scene.V3.AbstractNode)(this._userPhoto)).BoundingRect.Size;
							 this._userPhoto.set_url(((string)(global::lorvinor.utils.NetworkUtils.getPlayerImageUri(league.userPhoto, null, size))));
						}
						// ToUpperInvariant makes the upper-casing independent of the device's
						// culture.
						string name = league.name.ToUpperInvariant();
						((global::Evtero.Scene.V3.TextRendererNode)(((global::Evtero.Scene.V3.AbstractNode)node).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueName"))).EditedLine.Text = name;
						global::Evtero.Scene.V3.BitmapTextNode playersNode = default(global::Evtero.Scene.V3.BitmapTextNode);
						global::Evtero.Scene.V3.Widgets.ProgressBarNode progressBar = default(global::Evtero.Scene.V3.Widgets.ProgressBarNode);
						// Repeats the null test above to pick the text node and bar that belong to
						// the state just sent, so the values land on the visible variant.
						if (((bool)(((string)(league.userPhoto) is null)))) {
							playersNode = ((global::Evtero.Scene.V3.AbstractNode)node).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersDefault");
							progressBar = ((global::Evtero.Scene.V3.AbstractNode)node).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressDefault");
						} else {
							playersNode = ((global::Evtero.Scene.V3.AbstractNode)node).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPlayersSelected");
							progressBar = ((global::Evtero.Scene.V3.AbstractNode)node).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progressSelected");
						}
						// The count is formatted by amountToString, with a Haxe nullable false
						// passed as its second argument.
						string players = ((string)(global::lorvinor.utils.TextUtils.amountToString(league.playersAmount, ((global::haxe.lang.Null<bool>)(new global::haxe.lang.Null<bool>(false, true))))));
						((global::Evtero.Scene.V3.TextRendererNode)(playersNode)).EditedLine.Text = players;
						// The bar takes the league's share of the largest league as a float. For
						// example, 500 players against a maximum of 2000 gives 0.25, and the top
						// league gives 1. If playersMax is 0, the double division yields NaN or
						// infinity rather than throwing.
						progressBar.Numeric.Value = ((float)(((double)league.playersAmount) / ((double)playersMax)));
					}
				}
				
			}
			// The total comes from the totalPlayers argument, not from summing the leagues. It is
			// formatted the same way and followed by " TOTAL PLAYERS".
			string counter = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("", ((string)(global::lorvinor.utils.TextUtils.amountToString(totalPlayers, ((global::haxe.lang.Null<bool>)(new global::haxe.lang.Null<bool>(false, true))))))), " TOTAL PLAYERS");
			((global::Evtero.Scene.V3.TextRendererNode)(this._txtTotalPlayers)).EditedLine.Text = counter;
		}
		
		/// <summary>
		/// The base class's state hooks map one-to-one onto the page events above.
		/// </summary>
		public override void emptyState() {
			this.page_Empty();
		}
		
		public override void hideState() {
			this.page_Hide();
		}
		
		public override void staticState() {
			this.page_Static();
		}
		
		public override void showState() {
			this.page_Show();
		}
	}
	
	/// <summary>
	/// The sort comparer for setup, wrapped as a Haxe function object so that the Haxe Array sort
	/// can call it.
	/// </summary>
	public class LeagueInfoPopupPage4_setup_230__Fun : global::haxe.lang.Function {
		
		/// <summary>
		/// The cached instance that setup reuses; it stays null until setup first runs.
		/// </summary>
		public static global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopupPage4_setup_230__Fun __hx_current;
		
		public LeagueInfoPopupPage4_setup_230__Fun() : base(2, 1) {
		}
		
		/// <summary>
		/// Under the Haxe calling convention, each argument arrives as a double and an object. The
		/// object is used unless it equals the undefined marker. The method returns -1 when left
		/// has more players, so larger leagues sort first. For example, 3000 against 1200 gives -1,
		/// and equal counts give 0.
		/// </summary>
		public override double  __hx_invoke2_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2) {
			global::lorvinor.data.dto.LeagueInfoDTO right = __fn_dyn2 == global::haxe.lang.Runtime.undefined ? ((global::lorvinor.data.dto.LeagueInfoDTO)(object)__fn_float2) : ((global::lorvinor.data.dto.LeagueInfoDTO)__fn_dyn2);
			
			global::lorvinor.data.dto.LeagueInfoDTO left = __fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::lorvinor.data.dto.LeagueInfoDTO)(object)__fn_float1) : ((global::lorvinor.data.dto.LeagueInfoDTO)__fn_dyn1);
			if (( left.playersAmount > right.playersAmount )) {
				return -1;
			} else if (( left.playersAmount < right.playersAmount )) {
				return 1;
			} else {
				return 0;
			}
			
		}
		
	}
}
