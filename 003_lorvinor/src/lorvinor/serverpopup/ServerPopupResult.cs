namespace lorvinor.serverpopup {
	/// <summary>
	/// What the player did with a server popup, and its data (for a selected table, the table).
	/// </summary>
	public class ServerPopupResult : global::sydenor.common.controllers.infra.ControllerResultBase {
		public ServerPopupResult(global::sydenor.common.controllers.infra.ControllerBase controller, global::lorvinor.serverpopup.ServerPopupResultType type, object data) : base(controller) {
			this.type = type;
			this.data = data;
		}
		
		
		public global::lorvinor.serverpopup.ServerPopupResultType type;
		
		public object data;
		
	}
}
