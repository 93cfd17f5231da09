namespace lorvinor.servercommunication
{
	/// <summary>
	/// Headers sent with every request: the RFC 1123 date the signature was made for and the
	/// client's user agent. Subclasses add their own headers to the list.
	/// </summary>
	public class RequestHeaders : global::haxe.lang.HxObject
	{
		public RequestHeaders(global::haxe.lang.EmptyObject empty)
		{
		}

		public RequestHeaders(string date, string userAgent)
		{
			global::lorvinor.servercommunication.RequestHeaders.__hx_ctor_pf_servercommunication_RequestHeaders(this, date, userAgent);
		}

		public static void __hx_ctor_pf_servercommunication_RequestHeaders(global::lorvinor.servercommunication.RequestHeaders __temp_me440, string date, string userAgent)
		{
			__temp_me440.date = date;
			__temp_me440.userAgent = userAgent;
		}

		public string date;

		public string userAgent;

		/// <summary>
		/// Name and value of each header, in the order they are sent.
		/// </summary>
		public virtual global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, string>> toList()
		{
			global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, string>> list = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, string>>();
			list.Add(new global::System.Collections.Generic.KeyValuePair<string, string>("Date", this.date));
			list.Add(new global::System.Collections.Generic.KeyValuePair<string, string>("User-Agent", this.userAgent));
			return list;
		}

		public virtual string toString()
		{
			global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
			foreach (global::System.Collections.Generic.KeyValuePair<string, string> header in this.toList())
			{
				sb.Append(header.Key).Append(": ").Append(header.Value).Append("; ");
			}
			return sb.ToString();
		}

		public override string ToString()
		{
			return this.toString();
		}
	}

	/// <summary>
	/// Headers of a signed request: the date and user agent, and the key that signs the date and
	/// the API method with the user's secret.
	/// </summary>
	public class PFRequestHeaders : global::lorvinor.servercommunication.RequestHeaders
	{
		public PFRequestHeaders(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
		}

		public PFRequestHeaders(string date, string userAgent, string authKey) : base(date, userAgent)
		{
			this.authKey = authKey;
		}

		public string authKey;

		public override global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, string>> toList()
		{
			global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, string>> list = base.toList();
			list.Add(new global::System.Collections.Generic.KeyValuePair<string, string>("Authorization", this.authKey));
			return list;
		}
	}

	/// <summary>
	/// Headers of a request sent before the user has a secret (login): only the date and user
	/// agent.
	/// </summary>
	public class PFAuthRequestHeaders : global::lorvinor.servercommunication.RequestHeaders
	{
		public PFAuthRequestHeaders(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
		}

		public PFAuthRequestHeaders(string date, string userAgent) : base(date, userAgent)
		{
		}
	}
}
