using System;
using System.IO;
using hxasync;
using lorvinor.presenters;
using sydenor.common.network;
using sm.shared;
namespace lorvinor.controllers {
	/// <summary>
	/// On mobile the images come through the web image loader, which keeps them in the file
	/// cache; the load stops with the controller.
	/// </summary>
	public class MobileLoadImagesController : LoadImagesController {
		public MobileLoadImagesController(UIFactory uiFactory, WebImageLoader webImageLoader, SpinnerOverlayFactory spinnerOverlayFactory) : base(uiFactory, webImageLoader, spinnerOverlayFactory) {
		}
		
		public override Task<Stream> loadBackground(String imageUrl) {
			return _webImageLoader.load(imageUrl, this.get_stopToken(), default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>));
		}
	}
}
