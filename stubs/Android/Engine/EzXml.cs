// Stand-in for the ezxml native library (ezxml.c) that the engine binds in namespace ezXml: the same
// ezxml node layout and entry points, written in managed code over unmanaged memory, since no build
// of the native library is at hand here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace ezXml
{
	/// <summary>
	/// Node layout of ezxml.h: name, attribute list { name, value, ..., NULL }, text, offset, next
	/// tag of the same name, sibling of another name, next tag in document order, first child,
	/// parent and flags.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct ezxml
	{
		public IntPtr name;
		public IntPtr* attr;
		public IntPtr txt;
		public UIntPtr off;
		public ezxml* next;
		public ezxml* sibling;
		public ezxml* ordered;
		public ezxml* child;
		public ezxml* parent;
		public short flags;
	}

	public static unsafe class NativeMethods
	{
		static IntPtr Str(string s)
		{
			var bytes = Encoding.UTF8.GetBytes(s ?? string.Empty);
			var p = Marshal.AllocHGlobal(bytes.Length + 1);
			Marshal.Copy(bytes, 0, p, bytes.Length);
			((byte*)p)[bytes.Length] = 0;
			return p;
		}

		static string Read(IntPtr p)
		{
			return p == IntPtr.Zero ? null : Marshal.PtrToStringUTF8(p);
		}

		/// <summary>
		/// A C string: the bytes up to the first null.
		/// </summary>
		static string Read(byte[] s)
		{
			var end = Array.IndexOf(s, (byte)0);
			return Encoding.UTF8.GetString(s, 0, end < 0 ? s.Length : end);
		}

		static ezxml* NewNode(string name)
		{
			var node = (ezxml*)Marshal.AllocHGlobal(sizeof(ezxml));
			*node = default(ezxml);
			node->name = Str(name);
			node->txt = Str(string.Empty);
			node->attr = (IntPtr*)Marshal.AllocHGlobal(IntPtr.Size);
			node->attr[0] = IntPtr.Zero;
			return node;
		}

		/// <summary>
		/// Parses len bytes of UTF-8 XML; returns the root tag, or null when the text is not XML.
		/// </summary>
		public static ezxml* ezxml_parse_str(byte* s, uint len)
		{
			var bytes = new byte[len];
			Marshal.Copy((IntPtr)s, bytes, 0, (int)len);
			ezxml* root = null;
			var stack = new Stack<IntPtr>();
			try
			{
				var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, IgnoreComments = true };
				using (var reader = XmlReader.Create(new MemoryStream(bytes), settings))
				{
					while (reader.Read())
					{
						switch (reader.NodeType)
						{
							case XmlNodeType.Element:
							{
								var parent = stack.Count > 0 ? (ezxml*)stack.Peek() : null;
								var node = NewNode(reader.Name);
								if (reader.HasAttributes)
								{
									while (reader.MoveToNextAttribute())
										ezxml_set_attr(node, Encoding.UTF8.GetBytes(reader.Name), Encoding.UTF8.GetBytes(reader.Value));
									reader.MoveToElement();
								}
								if (parent == null) root = node;
								else ezxml_insert(node, parent, (UIntPtr)0);
								if (!reader.IsEmptyElement) stack.Push((IntPtr)node);
								break;
							}
							case XmlNodeType.EndElement:
								stack.Pop();
								break;
							case XmlNodeType.Text:
							case XmlNodeType.CDATA:
								if (stack.Count > 0)
								{
									var node = (ezxml*)stack.Peek();
									var text = Read(node->txt) + reader.Value;
									Marshal.FreeHGlobal(node->txt);
									node->txt = Str(text);
								}
								break;
						}
					}
				}
			}
			catch (XmlException)
			{
				if (root != null) ezxml_free(root);
				return null;
			}
			return root;
		}

		/// <summary>
		/// Adds xml as the last child of dest: it joins dest's ordered list, and the next list of
		/// the first child with its name, or the sibling list as a new name.
		/// </summary>
		public static ezxml* ezxml_insert(ezxml* xml, ezxml* dest, UIntPtr off)
		{
			xml->next = xml->sibling = xml->ordered = null;
			xml->off = off;
			xml->parent = dest;
			var head = dest->child;
			if (head == null)
			{
				dest->child = xml;
				return xml;
			}
			var cur = head;
			while (cur->ordered != null) cur = cur->ordered;
			cur->ordered = xml;

			var name = Read(xml->name);
			ezxml* prev = null;
			cur = head;
			while (cur != null && Read(cur->name) != name)
			{
				prev = cur;
				cur = cur->sibling;
			}
			if (cur != null)
			{
				while (cur->next != null) cur = cur->next;
				cur->next = xml;
			}
			else prev->sibling = xml;
			return xml;
		}

		public static ezxml* ezxml_new(byte[] name)
		{
			return NewNode(Read(name));
		}

		/// <summary>
		/// First child tag with that name, or null.
		/// </summary>
		public static ezxml* ezxml_child(ezxml* xml, string name)
		{
			var cur = xml != null ? xml->child : null;
			while (cur != null && Read(cur->name) != name) cur = cur->sibling;
			return cur;
		}

		/// <summary>
		/// Value of the attribute, or zero when the tag has none of that name.
		/// </summary>
		public static IntPtr ezxml_attr(ezxml* xml, string attr)
		{
			if (xml == null || xml->attr == null) return IntPtr.Zero;
			for (int i = 0; xml->attr[i] != IntPtr.Zero; i += 2)
				if (Read(xml->attr[i]) == attr) return xml->attr[i + 1];
			return IntPtr.Zero;
		}

		/// <summary>
		/// Sets the attribute, adding it when the tag has none of that name.
		/// </summary>
		public static ezxml* ezxml_set_attr(ezxml* xml, byte[] name, byte[] value)
		{
			var n = Read(name);
			var v = Read(value);
			int i = 0;
			for (; xml->attr[i] != IntPtr.Zero; i += 2)
			{
				if (Read(xml->attr[i]) == n)
				{
					Marshal.FreeHGlobal(xml->attr[i + 1]);
					xml->attr[i + 1] = Str(v);
					return xml;
				}
			}
			var attr = (IntPtr*)Marshal.AllocHGlobal((i + 3) * IntPtr.Size);
			for (int j = 0; j < i; j++) attr[j] = xml->attr[j];
			attr[i] = Str(n);
			attr[i + 1] = Str(v);
			attr[i + 2] = IntPtr.Zero;
			Marshal.FreeHGlobal((IntPtr)xml->attr);
			xml->attr = attr;
			return xml;
		}

		/// <summary>
		/// Takes the tag out of its parent's lists; the tag and its children stay allocated.
		/// </summary>
		public static ezxml* ezxml_cut(ezxml* xml)
		{
			if (xml == null || xml->parent == null) return xml;
			var parent = xml->parent;
			// The parent's lists are rebuilt from its remaining children in document order.
			var rest = new List<IntPtr>();
			for (var c = parent->child; c != null; c = c->ordered)
				if (c != xml) rest.Add((IntPtr)c);
			parent->child = null;
			foreach (var p in rest) ezxml_insert((ezxml*)p, parent, ((ezxml*)p)->off);
			xml->parent = xml->next = xml->sibling = xml->ordered = null;
			return xml;
		}

		public static void ezxml_free(ezxml* xml)
		{
			if (xml == null) return;
			var child = xml->child;
			while (child != null)
			{
				var nextChild = child->ordered;
				ezxml_free(child);
				child = nextChild;
			}
			if (xml->attr != null)
			{
				for (int i = 0; xml->attr[i] != IntPtr.Zero; i++) Marshal.FreeHGlobal(xml->attr[i]);
				Marshal.FreeHGlobal((IntPtr)xml->attr);
			}
			Marshal.FreeHGlobal(xml->name);
			Marshal.FreeHGlobal(xml->txt);
			Marshal.FreeHGlobal((IntPtr)xml);
		}
	}
}
