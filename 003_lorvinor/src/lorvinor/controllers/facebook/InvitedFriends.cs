namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The friends invited on one day, as stored (as JSON) under "invitedFriends": the date key
	/// and the ids joined by "|; ".
	/// </summary>
	public class InvitedFriends : global::haxe.lang.HxObject {
		public InvitedFriends() {
		}
		
		
		public string date;
		
		public string friends;
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1583724629:
				{
					return this.friends;
				}
				
				
				case 1113806382:
				{
					return this.date;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("friends");
			baseArr.push("date");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}
