using haxe.lang;

namespace lorvinor.controllers {
	public class LoadImagesController_loadBackgrounds_150__Fun : global::haxe.lang.Function {
		public LoadImagesController_loadBackgrounds_150__Fun(global::haxe.lang.Function ___end_for) : base(0, 0) {
			this.___end_for = ___end_for;
		}

		public global::haxe.lang.Function ___end_for;

		/// <summary>
		/// The loop's try step: goes on to the code after the loop.
		/// </summary>
		public override object __hx_invoke0_o() {
			this.___end_for.__hx_invoke0_o();
			return default(object);
		}
	}
}
