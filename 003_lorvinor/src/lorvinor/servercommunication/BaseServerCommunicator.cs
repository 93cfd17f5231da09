namespace lorvinor.servercommunication
{
	/// <summary>
	/// Sends requests through the shared RequestManager and turns their answers into DTOs or
	/// PFCommErrors, emitted on the caller's signals.
	/// </summary>
	public class BaseServerCommunicator : global::haxe.lang.HxObject
	{
		public BaseServerCommunicator(global::haxe.lang.EmptyObject empty)
		{
		}

		public BaseServerCommunicator(global::lorvinor.servercommunication.RequestManager requestManager)
		{
			global::lorvinor.servercommunication.BaseServerCommunicator.__hx_ctor_pf_servercommunication_BaseServerCommunicator(this, requestManager);
		}

		public static void __hx_ctor_pf_servercommunication_BaseServerCommunicator(global::lorvinor.servercommunication.BaseServerCommunicator __temp_me410, global::lorvinor.servercommunication.RequestManager requestManager)
		{
			__temp_me410._requestManager = requestManager;
			__temp_me410._mapper = new global::coma.mapper.DataMapper();
		}

		public static new object __hx_createEmpty()
		{
			return new global::lorvinor.servercommunication.BaseServerCommunicator(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr)
		{
			return new global::lorvinor.servercommunication.BaseServerCommunicator(((global::lorvinor.servercommunication.RequestManager) (arr[0]) ));
		}

		public global::lorvinor.servercommunication.RequestManager _requestManager;

		public global::coma.mapper.DataMapper _mapper;

		/// <summary>
		/// Each request gets its own listener; the callbacks receive the PFResponseMessage.
		/// </summary>
		public virtual void processRequest(global::lorvinor.servercommunication.PFRequestMessage request, global::haxe.lang.Function onSuccess, global::haxe.lang.Function onError)
		{
			global::lorvinor.servercommunication.PFResponseListener listener = new global::lorvinor.servercommunication.PFResponseListener();
			listener.onComplete.add(onSuccess);
			listener.onError.add(onError);
			this._requestManager.performRequest(request, listener);
		}

		/// <summary>
		/// Maps the answer's JSON onto a new cls and emits it on onData. An answer that cannot be
		/// read goes to onError as a PARSE_ERROR; with no onError it is dropped.
		/// </summary>
		public virtual void handleDTOResponse(global::lorvinor.servercommunication.PFResponseMessage response, global::System.Type cls, global::momo.signals.SignalBase1 onData, global::momo.signals.SignalBase1 onError)
		{
			object data = null;
			try
			{
				data = global::lorvinor.servercommunication.PFResponseParserBuilder.objectDataParser<object>(cls).__hx_invoke1_o(0.0, response.content);
			}
			catch (global::System.Exception exception)
			{
				global::haxe.lang.Exceptions.exception = exception;
				data = null;
			}

			if (data != null)
			{
				global::haxe.lang.Runtime.callField(onData, "emit", 1125490259, new global::Array<object>(new object[]{data}));
			}
			else
			{
				this.handleError(this.buildParseError(response), onError);
			}
		}

		/// <summary>
		/// Same as handleDTOResponse for an answer that is a JSON array: each element becomes a cls.
		/// </summary>
		public virtual void handleDTOsArrayResponse(global::lorvinor.servercommunication.PFResponseMessage response, global::System.Type cls, global::momo.signals.SignalBase1 onData, global::momo.signals.SignalBase1 onError)
		{
			object data = null;
			try
			{
				data = global::lorvinor.servercommunication.PFResponseParserBuilder.arrayDataParser<object>(cls).__hx_invoke1_o(0.0, response.content);
			}
			catch (global::System.Exception exception)
			{
				global::haxe.lang.Exceptions.exception = exception;
				data = null;
			}

			if (data != null)
			{
				global::haxe.lang.Runtime.callField(onData, "emit", 1125490259, new global::Array<object>(new object[]{data}));
			}
			else
			{
				this.handleError(this.buildParseError(response), onError);
			}
		}

		/// <summary>
		/// Emits the parsed JSON value itself, such as a bare number.
		/// </summary>
		public virtual void handleRawResponse(global::lorvinor.servercommunication.PFResponseMessage response, global::momo.signals.SignalBase1 onData, global::momo.signals.SignalBase1 onError)
		{
			object data = null;
			bool parsed = false;
			try
			{
				data = global::lorvinor.servercommunication.PFResponseParserBuilder.rawDataParser().__hx_invoke1_o(0.0, response.content);
				parsed = true;
			}
			catch (global::System.Exception exception)
			{
				global::haxe.lang.Exceptions.exception = exception;
			}

			if (parsed)
			{
				global::haxe.lang.Runtime.callField(onData, "emit", 1125490259, new global::Array<object>(new object[]{data}));
			}
			else
			{
				this.handleError(this.buildParseError(response), onError);
			}
		}

		public virtual void handleErrorResponse(global::lorvinor.servercommunication.PFResponseMessage response, global::momo.signals.SignalBase1 onError)
		{
			this.handleError(this.buildErrorData(response), onError);
		}

		/// <summary>
		/// A null signal means the caller ignores errors.
		/// </summary>
		public virtual void handleError(global::lorvinor.servercommunication.commerrors.PFCommError error, global::momo.signals.SignalBase1 onError)
		{
			if (onError != null)
			{
				global::haxe.lang.Runtime.callField(onError, "emit", 1125490259, new global::Array<object>(new object[]{error}));
			}
		}

		/// <summary>
		/// A status of 0 means no answer came (NETWORK_ERROR); any other status is a SERVER_ERROR
		/// whose body, when it is the server's error JSON, becomes data.
		/// </summary>
		public virtual global::lorvinor.servercommunication.commerrors.PFCommError buildErrorData(global::lorvinor.servercommunication.PFResponseMessage response)
		{
			global::lorvinor.data.dto.PFServerErrorDTO data = null;
			if (!string.IsNullOrEmpty(response.content))
			{
				try
				{
					data = ((global::lorvinor.data.dto.PFServerErrorDTO) (global::lorvinor.servercommunication.PFResponseParserBuilder.objectDataParser<global::lorvinor.data.dto.PFServerErrorDTO>(typeof(global::lorvinor.data.dto.PFServerErrorDTO)).__hx_invoke1_o(0.0, response.content)) );
				}
				catch (global::System.Exception exception)
				{
					global::haxe.lang.Exceptions.exception = exception;
					data = null;
				}
			}

			global::lorvinor.servercommunication.commerrors.PFCommErrorType type = ( response.statusCode <= 0 ) ? global::lorvinor.servercommunication.commerrors.PFCommErrorType.NETWORK_ERROR : global::lorvinor.servercommunication.commerrors.PFCommErrorType.SERVER_ERROR;
			return new global::lorvinor.servercommunication.commerrors.PFCommError(type, response.statusCode, data, response.requestMessage);
		}

		public virtual global::lorvinor.servercommunication.commerrors.PFCommError buildParseError(global::lorvinor.servercommunication.PFResponseMessage response)
		{
			return new global::lorvinor.servercommunication.commerrors.PFCommError(global::lorvinor.servercommunication.commerrors.PFCommErrorType.PARSE_ERROR, response.statusCode, null, response.requestMessage);
		}
	}
}
