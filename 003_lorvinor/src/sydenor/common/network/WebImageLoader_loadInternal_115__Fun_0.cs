/*
 * Behaves exactly like WebImageLoader_loadInternal_115__Fun: it logs the URL as loaded and
 * completes the captured task source with the captured resolver's stream. loadInternal installs
 * this variant in the signal's single slot when streamReady has no listeners yet. The value passed
 * by the signal is cast to StreamResolver but left unused.
 */
using hxasync;
using haxe.lang;

namespace sydenor.common.network
{
	public class WebImageLoader_loadInternal_115__Fun_0 : global::haxe.lang.Function
	{
		/// <summary>
		/// Captures the URL, the task source and the resolver.
		/// </summary>
		public  WebImageLoader_loadInternal_115__Fun_0(string url, global::hxasync.TaskCompletionSource<global::System.IO.Stream> tcs, global::evtero.platform.mobile.StreamResolver resolver) : base(1, 0)
		{
			#line 116 "sydenor/common/network/WebImageLoader.hx"
			this.url = url;
			#line 116 "sydenor/common/network/WebImageLoader.hx"
			this.tcs = tcs;
			#line 116 "sydenor/common/network/WebImageLoader.hx"
			this.resolver = resolver;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			#line 116 "sydenor/common/network/WebImageLoader.hx"
			// Uses the object argument, or the boxed numeric argument when the object slot holds
			// the undefined marker.
			global::evtero.platform.mobile.StreamResolver _ = ( (object.ReferenceEquals(__fn_dyn1, global::haxe.lang.Runtime.undefined)) ? ((global::evtero.platform.mobile.StreamResolver) (((object) (((double) (__fn_float1) ))) )) : ((global::evtero.platform.mobile.StreamResolver) (__fn_dyn1) ) );
			#line 116 "sydenor/common/network/WebImageLoader.hx"
			global::momo.debug.Debug._logger.__log(( global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("loaded `", this.url), "` - done") ), 16, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"loadInternal", "sydenor.common.network.WebImageLoader", "WebImageLoader.hx"}, new int[]{1981972957}, new double[]{116}));
			#line 118 "sydenor/common/network/WebImageLoader.hx"
			// The result is the stream the captured resolver holds when the signal fires.
			this.tcs.trySetResult(this.resolver.stream);
			#line 116 "sydenor/common/network/WebImageLoader.hx"
			return default(object);
		}
		
		
		public string url;
		
		public global::hxasync.TaskCompletionSource<global::System.IO.Stream> tcs;
		
		public global::evtero.platform.mobile.StreamResolver resolver;
	}
}
