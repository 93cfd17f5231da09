/*
 * Base class for the league info popup pages. The constructor hands the root scene object and
 * content manager to registration_init, and show drives the state hooks that subclasses override.
 */
using Evtero.Scene.V3;
using Evtero.Content;

namespace lorvinor.presenters.popup.leagueinfo
{
	public class LeagueInfoPage : lorvinor.controllers.AbstractPopupPage {
		
		public LeagueInfoPage( ContainerNode rootSceneObject, IHierarchicContentManager contentManager ) : base() {
			
			registration_init( contentManager, rootSceneObject );
			
		}
		
		public virtual void initializeComponents() {}
		
		public virtual void show() {
			
			emptyState();
			
			// Order matters: empty state first, then the popup opens, then the show state.
			showPopup();
			showState();
			
		}
		
		// --------------------------
		// callbacks
		// --------------------------
		
		
		public virtual void emptyState() {}
		
		public virtual void staticState() {}
		
		public virtual void showState() {}
		
		public virtual void hideState() {}
		
	}
}
