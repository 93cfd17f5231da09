// Stands in for Haxe's haxe.format.JsonParser and haxe.format.JsonPrinter (what haxe.Json calls) on the C# target:
// objects parse into anonymous structures (haxe.lang.DynamicObject), arrays into Array<object>, whole numbers into Int.
using System.Globalization;
using System.Text;

namespace haxe.format
{
	public class JsonParser
	{
		readonly string str;
		int pos;

		public JsonParser(string str)
		{
			this.str = str;
			this.pos = 0;
		}

		public static object parse(string str)
		{
			// Only the first value is read and anything after it is ignored ("1 x" gives 1),
			// whereas Haxe's JsonParser throws on any non-whitespace character that follows the
			// value.
			return new JsonParser(str).parseRec();
		}

		/// <summary>Parses one value at the current position; the whole text when called first.</summary>
		public object parseRec()
		{
			while (true)
			{
				if (this.pos >= this.str.Length) throw error("Unexpected end of input");
				char c = this.str[this.pos++];
				switch (c)
				{
					case ' ': case '\r': case '\n': case '\t':
						continue;
					case '{':
					{
						var obj = new haxe.lang.DynamicObject();
						string field = null;
						bool comma = false, empty = true;
						while (true)
						{
							char d = next();
							switch (d)
							{
								case ' ': case '\r': case '\n': case '\t': break;
								case '}':
									if (field != null || (!comma && !empty)) throw error("Unexpected '}'");
									return obj;
								case ':':
									if (field == null) throw error("Unexpected ':'");
									object v = this.parseRec();
									obj.__hx_setField(field, haxe.lang.FieldLookup.hash(field), v, false);
									field = null; comma = true; empty = false;
									break;
								case ',':
									if (!comma) throw error("Unexpected ','");
									comma = false;
									break;
								case '"':
									if (comma || field != null) throw error("Unexpected '\"'");
									field = this.parseString();
									break;
								default:
									throw error("Unexpected '" + d + "'");
							}
						}
					}
					case '[':
					{
						var arr = new global::Array<object>();
						bool comma = false;
						while (true)
						{
							char d = next();
							switch (d)
							{
								case ' ': case '\r': case '\n': case '\t': break;
								// A ']' right after a comma is accepted here, so "[1,]" parses to
								// [1]; Haxe's JsonParser throws on that trailing comma.
								case ']':
									return arr;
								case ',':
									if (!comma) throw error("Unexpected ','");
									comma = false;
									break;
								default:
									if (comma) throw error("Unexpected '" + d + "'");
									this.pos--;
									arr.push(this.parseRec());
									comma = true;
									break;
							}
						}
					}
					case 't': expect("rue"); return true;
					case 'f': expect("alse"); return false;
					case 'n': expect("ull"); return null;
					case '"': return this.parseString();
					default:
						if (c == '-' || (c >= '0' && c <= '9')) return this.parseNumber();
						throw error("Unexpected '" + c + "'");
				}
			}
		}

		char next()
		{
			if (this.pos >= this.str.Length) throw error("Unexpected end of input");
			return this.str[this.pos++];
		}

		void expect(string rest)
		{
			if (string.CompareOrdinal(this.str, this.pos, rest, 0, rest.Length) != 0) throw error("Invalid literal");
			this.pos += rest.Length;
		}

		object parseNumber()
		{
			int start = this.pos - 1;
			bool isFloat = false;
			while (this.pos < this.str.Length)
			{
				char c = this.str[this.pos];
				if (c >= '0' && c <= '9' || c == '-' || c == '+') { this.pos++; continue; }
				if (c == '.' || c == 'e' || c == 'E') { isFloat = true; this.pos++; continue; }
				break;
			}
			string s = this.str.Substring(start, this.pos - start);
			if (!isFloat && int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out int i)) return i;
			if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
			throw error("Invalid number " + s);
		}

		string parseString()
		{
			var sb = new StringBuilder();
			while (true)
			{
				char c = next();
				if (c == '"') return sb.ToString();
				if (c != '\\') { sb.Append(c); continue; }
				c = next();
				switch (c)
				{
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 't': sb.Append('\t'); break;
					case 'b': sb.Append('\b'); break;
					case 'f': sb.Append('\f'); break;
					case 'u':
						if (this.pos + 4 > this.str.Length) throw error("Invalid escape");
						sb.Append((char)int.Parse(this.str.Substring(this.pos, 4), NumberStyles.HexNumber));
						this.pos += 4;
						break;
					// Any other escaped character is kept as itself ("\q" gives "q"), whereas
					// Haxe's JsonParser accepts only the escapes JSON defines and throws on the
					// rest.
					default: sb.Append(c); break;
				}
			}
		}

		System.Exception error(string msg)
		{
			return haxe.lang.HaxeException.wrap(msg + " at position " + (this.pos - 1));
		}
	}

	public class JsonPrinter
	{
		readonly haxe.lang.Function replacer;
		readonly string indent;
		readonly bool pretty;
		readonly StringBuilder buf = new StringBuilder();
		int nind;

		public JsonPrinter(haxe.lang.Function replacer, string space)
		{
			this.replacer = replacer;
			this.indent = space;
			this.pretty = space != null;
		}

		/// <summary>The JSON text of a value: structures and class instances by their fields, maps by their keys.</summary>
		public static string print(object o, haxe.lang.Function replacer, string space)
		{
			var p = new JsonPrinter(replacer, space);
			p.write("", o);
			return p.buf.ToString();
		}

		void ipad()
		{
			if (this.pretty) for (int i = 0; i < this.nind; i++) this.buf.Append(this.indent);
		}

		void newl()
		{
			if (this.pretty) this.buf.Append('\n');
		}

		void write(object k, object v)
		{
			if (this.replacer != null) v = this.replacer.__hx_invoke2_o(0.0, k, 0.0, v);
			if (v == null || v == haxe.lang.Runtime.undefined) { this.buf.Append("null"); return; }
			if (v is bool b) { this.buf.Append(b ? "true" : "false"); return; }
			if (v is string s) { quote(s); return; }
			if (v is int || v is long || v is short || v is byte) { this.buf.Append(haxe.lang.Runtime.toString(v)); return; }
			if (haxe.lang.Runtime.isNumber(v))
			{
				double d = haxe.lang.Runtime.toDouble(v);
				this.buf.Append(double.IsNaN(d) || double.IsInfinity(d) ? "null" : haxe.lang.Runtime.numberToString(d));
				return;
			}
			if (v is haxe.lang.Enum e) { this.buf.Append(e.index); return; }
			if (v is haxe.lang.Function) { this.buf.Append("\"<fun>\""); return; }
			if (v is global::Date date) { quote(date.toString()); return; }
			if (v is global::Array arr)
			{
				this.buf.Append('[');
				this.nind++;
				for (int i = 0; i < arr.length; i++)
				{
					if (i > 0) this.buf.Append(',');
					newl(); ipad();
					write(i, arr[i]);
				}
				this.nind--;
				if (arr.length > 0) { newl(); ipad(); }
				this.buf.Append(']');
				return;
			}
			if (v is haxe.ds.StringMap)
			{
				var obj = new haxe.lang.DynamicObject();
				object keys = haxe.lang.Runtime.callField(v, "keys", 0, null);
				while (haxe.lang.Runtime.toBool(haxe.lang.Runtime.callField(keys, "hasNext", 0, null)))
				{
					string key = (string)haxe.lang.Runtime.callField(keys, "next", 0, null);
					obj.__hx_setField(key, haxe.lang.FieldLookup.hash(key), haxe.lang.Runtime.callField(v, "get", 0, new global::Array<object>(new object[] { key })), false);
				}
				v = obj;
			}
			global::Array<object> fields = global::Reflect.fields(v);
			this.buf.Append('{');
			this.nind++;
			bool first = true;
			for (int i = 0; i < fields.length; i++)
			{
				string f = (string)fields[i];
				object value = global::Reflect.field(v, f);
				if (value is haxe.lang.Function) continue;
				if (!first) this.buf.Append(',');
				first = false;
				newl(); ipad();
				quote(f);
				this.buf.Append(this.pretty ? ": " : ":");
				write(f, value);
			}
			this.nind--;
			if (!first) { newl(); ipad(); }
			this.buf.Append('}');
		}

		void quote(string s)
		{
			this.buf.Append('"');
			foreach (char c in s)
			{
				switch (c)
				{
					case '"': this.buf.Append("\\\""); break;
					case '\\': this.buf.Append("\\\\"); break;
					case '\n': this.buf.Append("\\n"); break;
					case '\r': this.buf.Append("\\r"); break;
					case '\t': this.buf.Append("\\t"); break;
					case '\b': this.buf.Append("\\b"); break;
					case '\f': this.buf.Append("\\f"); break;
					default:
						if (c < 0x20) this.buf.Append("\\u").Append(((int)c).ToString("x4"));
						else this.buf.Append(c);
						break;
				}
			}
			this.buf.Append('"');
		}
	}
}
