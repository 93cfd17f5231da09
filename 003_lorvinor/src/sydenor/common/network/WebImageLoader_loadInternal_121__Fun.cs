/*
 * Timeout callback that loadInternal arms with wrappers.Timer.delay when the timeout is positive.
 * It logs the URL as cancelled and completes the captured task source with a null stream. Callers
 * awaiting load must therefore handle a null result.
 */
using hxasync;
using haxe.lang;

namespace sydenor.common.network
{
	public class WebImageLoader_loadInternal_121__Fun : global::haxe.lang.Function
	{
		/// <summary>
		/// Captures only the URL for logging and the task source. It never touches the resolver, so
		/// the download itself keeps running.
		/// </summary>
		public  WebImageLoader_loadInternal_121__Fun(string url, global::hxasync.TaskCompletionSource<global::System.IO.Stream> tcs) : base(0, 0)
		{
			#line 122 "sydenor/common/network/WebImageLoader.hx"
			this.url = url;
			#line 122 "sydenor/common/network/WebImageLoader.hx"
			this.tcs = tcs;
		}
		
		
		public override object __hx_invoke0_o()
		{
			#line 122 "sydenor/common/network/WebImageLoader.hx"
			global::momo.debug.Debug._logger.__log(( global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("loaded `", this.url), "` - cancelled") ), 16, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"loadInternal", "sydenor.common.network.WebImageLoader", "WebImageLoader.hx"}, new int[]{1981972957}, new double[]{122}));
			#line 124 "sydenor/common/network/WebImageLoader.hx"
			// Completes through trySetResult on the same source that the streamReady callback also
			// completes.
			this.tcs.trySetResult(default(global::System.IO.Stream));
			#line 122 "sydenor/common/network/WebImageLoader.hx"
			return default(object);
		}
		
		
		public string url;
		
		public global::hxasync.TaskCompletionSource<global::System.IO.Stream> tcs;
	}
}
