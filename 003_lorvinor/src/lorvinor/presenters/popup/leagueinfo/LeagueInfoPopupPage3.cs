/*
 * Page three of the league info popup lists leagues in seven rows, line0 to line6.
 * initializeComponents caches each row and its four text nodes under the page node. setup fills
 * rows from an array of league DTOs, finding each row again by id, setting its state from whether
 * a user photo is present, and writing the name, two benefit multipliers and the prize pool. The
 * state hooks send empty, static, show or hide events to the page node, as on the other pages.
 */
using Evtero.Scene.V3;
using Evtero.Content;
using Evtero.Events;
using lorvinor.data.dto;
using lorvinor.utils;

namespace lorvinor.presenters.popup.leagueinfo
{
	public class LeagueInfoPopupPage3 : LeagueInfoPage {

		public static object __meta__;
		
		/// <summary>
		/// _page is the page node; the line and text fields below are the seven rows and their
		/// labels, in row order.
		/// </summary>
		public ControlNode _page;
		public ControlNode _line0;
		public ControlNode _line1;
		public ControlNode _line2;
		public ControlNode _line3;
		public ControlNode _line4;
		public ControlNode _line5;
		public ControlNode _line6;
		public BitmapTextNode _line0txtLeagueName;
		public BitmapTextNode _line1txtLeagueName;
		public BitmapTextNode _line2txtLeagueName;
		public BitmapTextNode _line3txtLeagueName;
		public BitmapTextNode _line4txtLeagueName;
		public BitmapTextNode _line5txtLeagueName;
		public BitmapTextNode _line6txtLeagueName;
		public BitmapTextNode _line0txtSpesialBonus;
		public BitmapTextNode _line1txtSpesialBonus;
		public BitmapTextNode _line2txtSpesialBonus;
		public BitmapTextNode _line3txtSpesialBonus;
		public BitmapTextNode _line4txtSpesialBonus;
		public BitmapTextNode _line5txtSpesialBonus;
		public BitmapTextNode _line6txtSpesialBonus;
		public BitmapTextNode _line0txtChipsPackages;
		public BitmapTextNode _line1txtChipsPackages;
		public BitmapTextNode _line2txtChipsPackages;
		public BitmapTextNode _line3txtChipsPackages;
		public BitmapTextNode _line4txtChipsPackages;
		public BitmapTextNode _line5txtChipsPackages;
		public BitmapTextNode _line6txtChipsPackages;
		public BitmapTextNode _line0txtMinPrizePool;
		public BitmapTextNode _line1txtMinPrizePool;
		public BitmapTextNode _line2txtMinPrizePool;
		public BitmapTextNode _line3txtMinPrizePool;
		public BitmapTextNode _line4txtMinPrizePool;
		public BitmapTextNode _line5txtMinPrizePool;
		public BitmapTextNode _line6txtMinPrizePool;
		
		/// <summary>
		/// Static metadata naming scenePage3.object as this page's scene, nested inside an outer
		/// dynamic object.
		/// </summary>
		static LeagueInfoPopupPage3() {
			object sceneMeta = new haxe.lang.DynamicObject( new int[] { 68505250 }, new object[] { new Array<object>( new object[] { "Popups/LeagueInfo/scenePage3.object" } ) }, new int[0], new double[0] );
			__meta__ = new haxe.lang.DynamicObject( new int[] { 5541879 }, new object[] { sceneMeta }, new int[0], new double[0] );
		}
		
		public LeagueInfoPopupPage3( ContainerNode rootSceneObject, IHierarchicContentManager contentManager ) : base( rootSceneObject, contentManager ) {
		}
		
		public override void initializeComponents() {
			
			_page					= _sceneObject.FindById<ControlNode>("page");
			
			// Rows are searched under _page, so they must be its descendants; the text nodes are
			// then searched inside each row.
			_line0					= _page.FindById<ControlNode>("line0");
			_line1					= _page.FindById<ControlNode>("line1");
			_line2					= _page.FindById<ControlNode>("line2");
			_line3					= _page.FindById<ControlNode>("line3");
			_line4					= _page.FindById<ControlNode>("line4");
			_line5					= _page.FindById<ControlNode>("line5");
			_line6					= _page.FindById<ControlNode>("line6");
			
			_line0txtLeagueName		= _line0.FindById<BitmapTextNode>("txtLeagueName");
			_line1txtLeagueName		= _line1.FindById<BitmapTextNode>("txtLeagueName");
			_line2txtLeagueName		= _line2.FindById<BitmapTextNode>("txtLeagueName");
			_line3txtLeagueName		= _line3.FindById<BitmapTextNode>("txtLeagueName");
			_line4txtLeagueName		= _line4.FindById<BitmapTextNode>("txtLeagueName");
			_line5txtLeagueName		= _line5.FindById<BitmapTextNode>("txtLeagueName");
			_line6txtLeagueName		= _line6.FindById<BitmapTextNode>("txtLeagueName");
			
			_line0txtSpesialBonus	= _line0.FindById<BitmapTextNode>("txtSpesialBonus");
			_line1txtSpesialBonus	= _line1.FindById<BitmapTextNode>("txtSpesialBonus");
			_line2txtSpesialBonus	= _line2.FindById<BitmapTextNode>("txtSpesialBonus");
			_line3txtSpesialBonus	= _line3.FindById<BitmapTextNode>("txtSpesialBonus");
			_line4txtSpesialBonus	= _line4.FindById<BitmapTextNode>("txtSpesialBonus");
			_line5txtSpesialBonus	= _line5.FindById<BitmapTextNode>("txtSpesialBonus");
			_line6txtSpesialBonus	= _line6.FindById<BitmapTextNode>("txtSpesialBonus");
			
			_line0txtChipsPackages	= _line0.FindById<BitmapTextNode>("txtChipsPackages");
			_line1txtChipsPackages	= _line1.FindById<BitmapTextNode>("txtChipsPackages");
			_line2txtChipsPackages	= _line2.FindById<BitmapTextNode>("txtChipsPackages");
			_line3txtChipsPackages	= _line3.FindById<BitmapTextNode>("txtChipsPackages");
			_line4txtChipsPackages	= _line4.FindById<BitmapTextNode>("txtChipsPackages");
			_line5txtChipsPackages	= _line5.FindById<BitmapTextNode>("txtChipsPackages");
			_line6txtChipsPackages	= _line6.FindById<BitmapTextNode>("txtChipsPackages");
			
			_line0txtMinPrizePool	= _line0.FindById<BitmapTextNode>("txtMinPrizePool");
			_line1txtMinPrizePool	= _line1.FindById<BitmapTextNode>("txtMinPrizePool");
			_line2txtMinPrizePool	= _line2.FindById<BitmapTextNode>("txtMinPrizePool");
			_line3txtMinPrizePool	= _line3.FindById<BitmapTextNode>("txtMinPrizePool");
			_line4txtMinPrizePool	= _line4.FindById<BitmapTextNode>("txtMinPrizePool");
			_line5txtMinPrizePool	= _line5.FindById<BitmapTextNode>("txtMinPrizePool");
			_line6txtMinPrizePool	= _line6.FindById<BitmapTextNode>("txtMinPrizePool");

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
		
		
		/// <summary>
		/// Expects every element to be a LeagueInfoDTO, since each is cast directly. An empty array
		/// changes nothing, and rows not matched by any league keep whatever state and text they
		/// had.
		/// </summary>
		public virtual void setup( Array<object> leagues ) {
			
			for ( int i = 0; i < leagues.length; i++ )
			{
				LeagueInfoDTO info = (LeagueInfoDTO) leagues[i];
				
				string name							= info.name;
				string userPhoto					= info.userPhoto;
				double globalPrizePool				= info.globalPrizePool;

				
				// League ids are one-based and rows zero-based: id 1 fills line0 and id 7 fills
				// line6, while id 0 would look for line-1.
				int id								= info.id - 1;
				
				// Searched from the scene root rather than _page, afresh on each call; if two
				// leagues share an id, the later one overwrites the same row.
				ControlNode line					= _sceneObject.FindById<ControlNode>( "line" + id );
				// Leagues whose id matches no row are skipped; for example, id 8 looks for line7
				// and is ignored unless such a node exists.
				if( line == null )
					continue;
				
				// A league with a user photo is marked selected; all others use the default state.
				string state	= "";
				if( userPhoto == null )
					state = "default";
				else
					state = "selected";
				
				line.StateMachine.SendEvent( new ParamEvent<string>( state ) );
				
				BitmapTextNode txtLeagueName		= line.FindById<BitmapTextNode>("txtLeagueName");
				BitmapTextNode txtSpesialBonus		= line.FindById<BitmapTextNode>("txtSpesialBonus");
				BitmapTextNode txtChipsPackages		= line.FindById<BitmapTextNode>("txtChipsPackages");
				BitmapTextNode txtMinPrizePool		= line.FindById<BitmapTextNode>("txtMinPrizePool");
				
				// Upper-cased with the invariant culture so the label does not change with the
				// device locale; a null name would throw here.
				string label		= name.ToUpperInvariant();
				txtLeagueName.EditedLine.Text = label;
				
				// Benefits must hold at least two KeyFloatValuePairDTO entries. The first becomes
				// the special bonus text and the second the chips packages text, each written as x
				// followed by the value.
				string label2		= "x" + haxe.lang.Runtime.toString( ((KeyFloatValuePairDTO) info.benefits[0]).value );
				txtSpesialBonus.EditedLine.Text = label2;
				
				string label3		= "x" + haxe.lang.Runtime.toString( ((KeyFloatValuePairDTO) info.benefits[1]).value );
				txtChipsPackages.EditedLine.Text = label3;
				
				// The prize pool goes through TextUtils.amountToString with its optional flag left
				// unset.
				string label4		= TextUtils.amountToString( globalPrizePool, default(haxe.lang.Null<bool>) );
				txtMinPrizePool.EditedLine.Text = label4;
				
			}
			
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
		
		/// <summary>
		/// show runs this last, after the empty state and showPopup.
		/// </summary>
		public override void showState() {
			
			page_Show();
			
		}
		
	}
}
