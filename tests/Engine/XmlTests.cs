using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Evtero.Xml;
using XmlDocument = Evtero.Xml.Xml;
using Xunit;

namespace Tests.Engine
{
    public class XmlTests
    {
        static XmlDocument Parse(string text)
        {
            return XmlDocument.Load(new MemoryStream(Encoding.UTF8.GetBytes(text)));
        }

        [Fact]
        public void DocumentIsParsedIntoElementsAndAttributes()
        {
            using (var xml = Parse("<font><info face=\"Arial\" size=\"32\"/><chars count=\"2\"><char id=\"65\"/><char id=\"66\"/></chars></font>"))
            {
                Assert.Equal("font", xml.Root.Name);
                Assert.Equal("Arial", xml.Root.Element("info").Attribute("face"));
                Assert.Equal(32, xml.Root.Element("info").ReadAttributeAsInt32("size"));
                var ids = xml.Root.Element("chars").Elements("char").Select(c => c.ReadAttributeAsInt32("id")).ToArray();
                Assert.Equal(new[] { 65, 66 }, ids);
                Assert.Equal(2, xml.Root.Descendants("char").Count());
            }
        }

        [Fact]
        public void MissingOrUnreadableValuesGiveTheDefaults()
        {
            using (var xml = Parse("<root><item size=\"big\"/></root>"))
            {
                var item = xml.Root.Element("item");
                Assert.Null(item.Attribute("colour"));
                Assert.Equal(7, item.ReadAttributeAsInt32("size", 7));
                Assert.Null(xml.Root.Element("other"));
            }
        }

        [Fact]
        public void DecimalAttributesReadTheSameUnderACommaLocale()
        {
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (var xml = Parse("<glyph scale=\"1.5\"/>"))
                    Assert.Equal(1.5f, xml.Root.ReadAttributeAsFloat("scale"));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
