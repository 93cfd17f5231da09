namespace lorvinor.servercommunication.urlloader
{
	/// <summary>
	/// Loads one PFRequestMessage over HTTP. The status code and the completion are reported on
	/// the game thread through onStatusCode and onCompleted; data holds the answer's text and
	/// error is set when the request failed (an answer with a failing status keeps its body in
	/// data).
	/// </summary>
	public class PFUrlLoader : global::haxe.lang.HxObject
	{
		public PFUrlLoader(global::haxe.lang.EmptyObject empty)
		{
		}

		public PFUrlLoader(global::lorvinor.servercommunication.PFRequestMessage request)
		{
			this.request = request;
		}

		public static global::lorvinor.servercommunication.urlloader.PFUrlLoader create(global::lorvinor.servercommunication.PFRequestMessage request)
		{
			return new global::lorvinor.servercommunication.urlloader.PFUrlLoader(request);
		}

		public global::lorvinor.servercommunication.PFRequestMessage request;

		public object data;

		public string error;

		public int statusCode;

		public global::haxe.lang.Function onCompleted;

		public global::haxe.lang.Function onStatusCode;

		public virtual void load()
		{
			global::lorvinor.servercommunication.urlloader.PFUrlLoader self = this;
			this.data = null;
			this.error = null;
			this.statusCode = 0;
			global::System.Collections.Generic.KeyValuePair<string, string>[] headers = ( this.request.headers != null ) ? this.request.headers.toList().ToArray() : new global::System.Collections.Generic.KeyValuePair<string, string>[0];
			global::VelvaDex.Haxe.Networking.HaxeHttpClient client = new global::VelvaDex.Haxe.Networking.HaxeHttpClient(global::Std.@string(this.request.method), this.request.contentType, headers, this.request.data, this.request.uri, this.request.timeout);
			client.StatusCode += (int code) => {
				self.marshall(() => {
					self.statusCode = code;
					if (self.onStatusCode != null)
					{
						self.onStatusCode.__hx_invoke1_o(((double) (code) ), global::haxe.lang.Runtime.undefined);
					}
				});
			};
			client.Success += (object bytes) => {
				self.marshall(() => {
					self.data = self.decode(bytes);
					self.complete();
				});
			};
			client.Error += (string message, object bytes) => {
				self.marshall(() => {
					self.data = self.decode(bytes);
					self.error = ( message == null ) ? "" : message;
					self.complete();
				});
			};
			client.Send();
		}

		public virtual string decode(object bytes)
		{
			byte[] body = bytes as byte[];
			return ( body == null ) ? null : global::System.Text.Encoding.UTF8.GetString(body);
		}

		public virtual void complete()
		{
			if (this.onCompleted != null)
			{
				this.onCompleted.__hx_invoke1_o(0.0, this);
			}
		}

		/// <summary>
		/// The HTTP client answers on a worker thread; the request pipeline runs on the game
		/// thread.
		/// </summary>
		public virtual void marshall(global::System.Action action)
		{
			global::evtero.ext.TaskUtils.marshall(new global::lorvinor.servercommunication.urlloader.PFUrlLoader_marshall_Fun(action));
		}
	}

	public class PFUrlLoader_marshall_Fun : global::haxe.lang.Function
	{
		public PFUrlLoader_marshall_Fun(global::System.Action action) : base(0, 0)
		{
			this.action = action;
		}

		public global::System.Action action;

		public override object __hx_invoke0_o()
		{
			this.action();
			return null;
		}
	}
}
