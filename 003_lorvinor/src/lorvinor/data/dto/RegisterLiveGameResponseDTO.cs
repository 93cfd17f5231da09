namespace lorvinor.data.dto{
	/// <summary>
	/// Answer to registering for an online game: like a game registration, the first round of the
	/// table the player was seated at.
	/// </summary>
	public class RegisterLiveGameResponseDTO : global::lorvinor.data.dto.RegisterGameResponseDTO {
		public RegisterLiveGameResponseDTO(global::haxe.lang.EmptyObject empty) : base(empty) {
		}

		public RegisterLiveGameResponseDTO() : base() {
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.RegisterLiveGameResponseDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.RegisterLiveGameResponseDTO();
		}
	}
}
