using haxe.lang;
namespace lorvinor.controllers.popup {
	/// <summary>
	/// Base of the controllers that show a popup the server sent: the popup controller is created
	/// by its mapped name, gets the popup's data, and ends with what the player did.
	/// </summary>
	public class DynamicPopupController : global::sm.shared.UIControllerWithResultBase1<global::lorvinor.serverpopup.ServerPopupResult> {
		public DynamicPopupController(global::sm.shared.UIFactory uiFactory) : base(uiFactory, null) {
		}
		
		public global::lorvinor.data.dto.ServerPopupDTO _popupData;
		
		public virtual void setupData(global::lorvinor.data.dto.ServerPopupDTO popupData) {
			this._popupData = popupData;
		}
		
		/// <summary>
		/// The server popup controllers do their work in onStart; their popups are child
		/// controllers, which the base stops and disposes with them.
		/// </summary>
		public override void onInitialize() {
		}
		
		public override void onStop() {
		}
		
		public override void onDispose() {
		}
		
		/// <summary>
		/// The text of the first element called name in a popup's XML message (&lt;t&gt;type&lt;/t&gt;&lt;name&gt;value&lt;/name&gt;...),
		/// or null when the message has none.
		/// </summary>
		public static string readMessageValue(string message, string name) {
			if (string.IsNullOrEmpty(message)) {
				return null;
			}
			
			global::Xml doc = global::Xml.parse(message);
			global::Xml root = doc;
			if (( ( doc.children.length == 1 ) && ( ((global::Xml) (doc.children[0]) ).nodeType == global::Xml.Element ) && ( ((global::Xml) (doc.children[0]) ).nodeName != "t" ) )) {
				root = ((global::Xml) (doc.children[0]) );
			}
			
			for (int i = 0; i < root.children.length; i++) {
				global::Xml el = ((global::Xml) (root.children[i]) );
				if (( ( el.nodeType != global::Xml.Element ) || ( el.nodeName != name ) )) {
					continue;
				}
				
				string text = "";
				for (int j = 0; j < el.children.length; j++) {
					global::Xml child = ((global::Xml) (el.children[j]) );
					if (( ( child.nodeType == global::Xml.PCData ) || ( child.nodeType == global::Xml.CData ) )) {
						text += child.nodeValue;
					}
				}
				
				return text;
			}
			
			return null;
		}
	}
}
