// Stands in for Haxe's top-level Xml class on the C# target, with the members the game calls: a parsed tree of
// nodes (type, name, value, children), read with System.Xml.
public class Xml
{
	public const int Element = 0;
	public const int PCData = 1;
	public const int CData = 2;
	public const int Comment = 3;
	public const int DocType = 4;
	public const int ProcessingInstruction = 5;
	public const int Document = 6;

	public int nodeType;
	public string nodeName;
	public string nodeValue;
	public global::Array<object> children = new global::Array<object>();

	Xml(int nodeType)
	{
		this.nodeType = nodeType;
	}

	/// <summary>The document of an XML text (which may hold several top-level elements).</summary>
	public static Xml parse(string str)
	{
		var doc = new Xml(Document);
		var settings = new System.Xml.XmlReaderSettings { ConformanceLevel = System.Xml.ConformanceLevel.Fragment, DtdProcessing = System.Xml.DtdProcessing.Ignore };
		var frag = new System.Xml.XmlDocument();
		using (var reader = System.Xml.XmlReader.Create(new System.IO.StringReader(str), settings))
		{
			reader.Read();
			while (!reader.EOF)
			{
				System.Xml.XmlNode n = frag.ReadNode(reader);
				if (n == null) break;
				add(doc, n);
			}
		}
		return doc;
	}

	static void add(Xml parent, System.Xml.XmlNode n)
	{
		Xml x;
		switch (n.NodeType)
		{
			case System.Xml.XmlNodeType.Element:
				x = new Xml(Element) { nodeName = n.Name };
				foreach (System.Xml.XmlNode c in n.ChildNodes) add(x, c);
				break;
			case System.Xml.XmlNodeType.Text: case System.Xml.XmlNodeType.Whitespace: case System.Xml.XmlNodeType.SignificantWhitespace:
				x = new Xml(PCData) { nodeValue = n.Value };
				break;
			case System.Xml.XmlNodeType.CDATA: x = new Xml(CData) { nodeValue = n.Value }; break;
			case System.Xml.XmlNodeType.Comment: x = new Xml(Comment) { nodeValue = n.Value }; break;
			default: return;
		}
		parent.children.push(x);
	}
}
