using System.Collections.Generic;
using System.Runtime.InteropServices;
using ezXml;

namespace Evtero.Xml
{
	/// <summary>
	/// Walks the native tree: name, child elements and descendants.
	/// </summary>
	public partial class XmlNode
	{
		public unsafe string Name
		{
			get { return _node == null ? null : Marshal.PtrToStringUTF8(_node->name); }
		}

		/// <summary>
		/// Character content of the tag, empty when it has none.
		/// </summary>
		public unsafe string Value
		{
			get { return _node == null ? null : Marshal.PtrToStringUTF8(_node->txt); }
		}

		/// <summary>
		/// Child elements with that name, in document order.
		/// </summary>
		public unsafe IEnumerable<XmlNode> Elements(string name)
		{
			var list = new List<XmlNode>();
			for (var node = NativeMethods.ezxml_child(_node, name); node != null; node = node->next)
			{
				list.Add(new XmlNode(node));
			}
			return list;
		}

		/// <summary>
		/// Adds every element below node with that name, depth first in document order.
		/// </summary>
		static unsafe void FillDescendantsInternal(ezxml* node, List<XmlNode> list, string name)
		{
			for (var child = node->child; child != null; child = child->ordered)
			{
				if (Marshal.PtrToStringUTF8(child->name) == name) list.Add(new XmlNode(child));
				FillDescendantsInternal(child, list, name);
			}
		}
	}
}
