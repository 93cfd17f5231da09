namespace lorvinor.presenters {
	/// <summary>
	/// The user's state at the table, as GameTableProcessor.getUserStateFlag works it out and
	/// GameTable.updateUserState shows it.
	/// </summary>
	public class UserTableStateFlag : global::haxe.lang.HxObject {
		/// <summary>
		/// No seat of the user's own: the user's view shows the empty seat.
		/// </summary>
		public const int NONE = 0;
		
		
	}
}
