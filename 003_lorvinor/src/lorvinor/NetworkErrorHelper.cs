/*
 * Maps a PFCommError to the popup to show when a request fails in a way that needs a page refresh,
 * and decides which errors count as authentication failures. Both methods are static and keep no
 * state; LobbyServerCommunicator uses isAuthError to route errors and
 * getReconnectPopupDataFromError to build the popup.
 */
using System;
using haxe.lang;
using lorvinor.servercommunication.commerrors;
using lorvinor.presenters;

namespace lorvinor {

    namespace servercommunication {
        public class NetworkErrorHelper : haxe.lang.HxObject {
            
            public NetworkErrorHelper(haxe.lang.EmptyObject empty) {
            }
            
            
            public NetworkErrorHelper() {
                global::lorvinor.servercommunication.NetworkErrorHelper.__hx_ctor_pf_servercommunication_NetworkErrorHelper(this);
            }
            
            
            public static  void __hx_ctor_pf_servercommunication_NetworkErrorHelper(global::lorvinor.servercommunication.NetworkErrorHelper __temp_me413) {
            }
            
            
            /// <summary>
            /// Tests in order. An auth error gives the multisession popup. Any type other than
            /// SERVER_ERROR, or a status of 0 or less or 500 and above, gives the connection popup.
            /// A server error with a status of 1 to 499 gives that popup only when its data code is
            /// 0 or less, or exactly 1. Example: SERVER_ERROR 404 with code 1 returns a popup,
            /// while the same error with code 7, or a null errorData, returns null.
            /// </summary>
            public static  global::lorvinor.presenters.SystemPopupData getReconnectPopupDataFromError(global::lorvinor.servercommunication.commerrors.PFCommError errorData) {
                global::lorvinor.presenters.SystemPopupData data = default(global::lorvinor.presenters.SystemPopupData);
                if (errorData != null) {
                    if (global::lorvinor.servercommunication.NetworkErrorHelper.isAuthError(errorData)) {
                        data = new global::lorvinor.presenters.SystemPopupData("Let\'s Play!", "Multiple sessions have been started using your account. Please refresh to hit the tables!", default(string), default(string));
                    }
                    else if (((object) (errorData.type) != (object) (lorvinor.servercommunication.commerrors.PFCommErrorType.SERVER_ERROR) ) || (errorData.httpStatus <= 0) || (errorData.httpStatus >= 500)) {
                        data = new global::lorvinor.presenters.SystemPopupData("CONNECTION INTERRUPTED", "Please refresh to continue playing!", default(string), default(string));
                    }
                    else if (errorData.data != null) {
                        if ((errorData.data.code <= 0) || (errorData.data.code == 1)) {
                            data = new global::lorvinor.presenters.SystemPopupData("CONNECTION INTERRUPTED", "Please refresh to continue playing!", default(string), default(string));
                        }
                    }
                }
                return data;
            }
            
            
            /// <summary>
            /// True for HTTP 401, or for HTTP 400 with no data or with data code 401; a 400 with
            /// code 5 is false. errorData must not be null, since its fields are read directly.
            /// </summary>
            public static  bool isAuthError(global::lorvinor.servercommunication.commerrors.PFCommError errorData) {
                if (((errorData.httpStatus == 400) && (((errorData.data == null) || (((errorData.data != null) && (errorData.data.code == 401) )) )))) {
                    return true;
                }
                if (errorData.httpStatus == 401) {
                    return true;
                }
                return false;
            }
            
            
            public static new object __hx_createEmpty() {
                return new global::lorvinor.servercommunication.NetworkErrorHelper(((global::haxe.lang.EmptyObject) (haxe.lang.EmptyObject.EMPTY) ));
            }
            
            
            public static new object __hx_create(global::Array arr) {
                return new global::lorvinor.servercommunication.NetworkErrorHelper();
            }
            
        }
    }
}
