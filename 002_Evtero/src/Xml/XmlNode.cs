/*
 * Wraps native ezxml nodes for lookups and edits, plus extension helpers that read attributes as
 * typed values with fallbacks. An XmlNode holds only a native pointer: it either wraps an existing
 * node or creates a new one from a UTF-8, null-terminated name. Every query or change goes
 * straight to the native library.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using ezXml;

namespace Evtero.Xml
{
    public static class XmlNodeExtensions
    {
        public static IEnumerable<XmlNode> Elements(this IEnumerable<XmlNode> elts, string name)
        {
            // Concatenates, in input order, each node's children with the given name.
            return elts.SelectMany(e => e.Elements(name));
        }

        /// <summary>
        /// Parses with the current culture; a null or non-integer attribute yields defaultValue, so
        /// "12" gives 12 and "abc" gives 0 by default.
        /// </summary>
        public static int ReadAttributeAsInt32(this XmlNode node, string name, int defaultValue = 0)
        {
            var attr = node.Attribute(name);
            int val;
            return int.TryParse(attr, out val) ? val : defaultValue;
        }

        /// <summary>
        /// Returns defaultValue when the attribute is missing or cannot be parsed. The value is read
        /// with a dot as the decimal separator, whatever the device locale.
        /// </summary>
        public static float ReadAttributeAsFloat(this XmlNode node, string name, float defaultValue = 0)
        {
            var attr = node.Attribute(name);
            float val;
            return float.TryParse(attr, NumberStyles.Float, CultureInfo.InvariantCulture, out val) ? val : defaultValue;
        }

        public static string ReadAttributeAsString(this XmlNode node, string name)
        {
            var attr = node.Attribute(name);
            return attr;
        }
    }

	public partial class XmlNode
	{
		readonly unsafe ezxml* _node;

		unsafe internal XmlNode(ezxml* node)
		{
			_node = node;
		}

		unsafe public  XmlNode(string name)
		{
			_node = NativeMethods.ezxml_new(ConvertStringToByte(name));
		}

		unsafe public  string Attribute(string name)
		{
			var ptr = NativeMethods.ezxml_attr(_node, name);
			// A null native pointer becomes a null string, which the Read helpers treat as a
			// missing attribute.
			return Marshal.PtrToStringAnsi(ptr);
		}

		unsafe public IEnumerable<XmlNode> Descendants(string name)
		{
			// Results are gathered eagerly into a list, so later edits to the tree do not add or
			// remove items of the returned sequence.
			var list = new List<XmlNode>();
			FillDescendantsInternal(_node, list, name);
			return list;
		}

		unsafe public XmlNode Element(string name)
		{
			var node = NativeMethods.ezxml_child(_node, name);
			// Returns null when no child has that name.
			return node == null ? null : new XmlNode(node);
		}

        unsafe public void AddAtrribute(string name, string value)
        {
            NativeMethods.ezxml_set_attr(_node, ConvertStringToByte(name), ConvertStringToByte(value));
        }

        unsafe public void Remove(XmlNode node)
        {
            // The child is found by the given node's name, so the first child with that name is
            // cut, whichever node was passed; nothing happens when none matches.
            var rNode = NativeMethods.ezxml_child(_node, node.Name);
            if (rNode != null)
            {
                NativeMethods.ezxml_cut(rNode);
            }
        }

        unsafe public void Remove(string nodeName)
        {
            var rNode = NativeMethods.ezxml_child(_node, nodeName);
            if (rNode != null)
            {
                NativeMethods.ezxml_cut(rNode);
            }
        }

        private byte[] ConvertStringToByte(string data)
        {
            // Native code reads C strings, so a null terminator is appended.
            return System.Text.Encoding.UTF8.GetBytes(data + "\0");
        }
	}
}
