/*
 * Page two of the league info popup, built like page one but pointing at scenePage2.object.
 * initializeComponents looks up the page node, and the four state hooks each send a matching
 * string event to its state machine.
 */
using Evtero.Scene.V3;
using Evtero.Content;
using Evtero.Events;

namespace lorvinor.presenters.popup.leagueinfo
{
	public class LeagueInfoPopupPage2 : LeagueInfoPage {

		public static object __meta__;
		
		public ControlNode _page;
		
		/// <summary>
		/// Static metadata: an outer dynamic object holding an inner one whose array lists the page
		/// two scene path.
		/// </summary>
		static LeagueInfoPopupPage2() {
			object sceneMeta = new haxe.lang.DynamicObject( new int[] { 68505250 }, new object[] { new Array<object>( new object[] { "Popups/LeagueInfo/scenePage2.object" } ) }, new int[0], new double[0] );
			__meta__ = new haxe.lang.DynamicObject( new int[] { 5541879 }, new object[] { sceneMeta }, new int[0], new double[0] );
		}
		
		public LeagueInfoPopupPage2( ContainerNode rootSceneObject, IHierarchicContentManager contentManager ) : base( rootSceneObject, contentManager ) {
		}
		
		public override void initializeComponents() {
			
			// Resolved before base.initializeComponents; the state calls made by show depend on
			// it.
			_page				= _sceneObject.FindById<ControlNode>("page");
			base.initializeComponents();
			
		}
		
		public virtual void page_Empty() {
			_page.StateMachine.SendEvent( new ParamEvent<string>( "empty" ) );
		}
		
		public virtual void page_Static() {
			_page.StateMachine.SendEvent( new ParamEvent<string>( "static" ) );
		}
		
		public virtual void page_Show() {
			_page.StateMachine.SendEvent( new ParamEvent<string>( "show" ) );
		}
		
		public virtual void page_Hide() {
			_page.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) );
		}
		
		// --------------------------
		// callbacks
		// --------------------------
		
		
		public override void emptyState() {
			
			page_Empty();
			
		}
		
		public override void hideState() {
			
			page_Hide();
		
		}
		
		public override void staticState() {
			
			page_Static();
			
		}
		
		public override void showState() {
			
			// Sent last by show, once the popup is open.
			page_Show();
			
		}
		
	}
}
