/*
 * Pairs two one-argument signals, onComplete and onError, with a slot for the response they
 * concern. The public constructor creates both signals, so callers can subscribe right after
 * construction. The empty-object constructor used by __hx_createEmpty leaves both signals null.
 * The field overrides expose the three fields by hash and pass any other hash to the base.
 */
#pragma warning disable 109
using haxe.lang;
namespace lorvinor.servercommunication{
	public class PFResponseListener : haxe.lang.HxObject {
		public    PFResponseListener(haxe.lang.EmptyObject empty){
		}
		public    PFResponseListener(){
			unchecked {
				#line 11 "src/lorvinor/servercommunication/PFResponseListener.hx"
				this.onError = hxautofac.signals._Signal1.Signal1_Impl_._new<object>();
				#line 12 "src/lorvinor/servercommunication/PFResponseListener.hx"
				this.onComplete = hxautofac.signals._Signal1.Signal1_Impl_._new<object>();
			}
		}
		
		public static object __hx_createEmpty(){
			return new global::lorvinor.servercommunication.PFResponseListener(((haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		public static object __hx_create(global::Array arr){
			// Ignores the array, so every instance built this way gets fresh signals and a null
			// responseMessage.
			return new global::lorvinor.servercommunication.PFResponseListener();
		}
		
		public  hxautofac.signals.SignalBase1<object> onComplete;
		
		public  hxautofac.signals.SignalBase1<object> onError;
		
		/// <summary>
		/// Neither constructor sets this field, so it stays null until something assigns it.
		/// </summary>
		public  global::lorvinor.servercommunication.PFResponseMessage responseMessage;
		
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 2060644678:
					{
						this.responseMessage = ((global::lorvinor.servercommunication.PFResponseMessage) (value) );
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 157772329:
					{
						// The value is first cast to the non-generic SignalBase1 and then
						// converted to the object-typed signal with __hx_cast. A value that is not
						// a SignalBase1 throws at the first cast.
						this.onError = ((hxautofac.signals.SignalBase1<object>) (hxautofac.signals.SignalBase1<object>.__hx_cast<object>(((hxautofac.signals.SignalBase1) (value) ))) );
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 1568593144:
					{
						this.onComplete = ((hxautofac.signals.SignalBase1<object>) (hxautofac.signals.SignalBase1<object>.__hx_cast<object>(((hxautofac.signals.SignalBase1) (value) ))) );
						#line 106 "generated.cs"
						return value;
					}
					
					
					default:
					{
						#line 106 "generated.cs"
						return base.__hx_setField(field, hash, value, handleProperties);
					}
					
				}
				#line 106 "generated.cs"
			}
		}
		
		
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 2060644678:
					{
						#line 106 "generated.cs"
						return this.responseMessage;
					}
					
					
					case 157772329:
					{
						#line 106 "generated.cs"
						return this.onError;
					}
					
					
					case 1568593144:
					{
						#line 106 "generated.cs"
						return this.onComplete;
					}
					
					
					default:
					{
						#line 106 "generated.cs"
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				#line 106 "generated.cs"
			}
		}
		
		
		public override   void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				#line 106 "generated.cs"
				baseArr.push("responseMessage");
				baseArr.push("onError");
				baseArr.push("onComplete");
				base.__hx_getFields(baseArr);
			}
		}
		
	}
}
