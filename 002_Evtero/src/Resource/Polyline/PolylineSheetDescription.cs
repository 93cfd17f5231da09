/*
 * Turns a JSON dictionary into a PolylineSheet. The generic deserializer first fills the
 * description classes below from the dictionary. Private helpers then walk them level by level:
 * the lines array becomes PolylineData values, each line's points become PolylineDataItem values,
 * and each item's coordinates are narrowed to float while its color components are copied into a
 * Color.
 */
using System.Collections.Generic;
using Evtero.Graphics;
using Evtero.Resource.CommonJson;
using Evtero.Json;

namespace Evtero.Resource.Polyline
{
    public static class PolylineSheetJsonProvider
    {
        private static PolylineData[] PolylineDataArrayFromDescription(PolylineDataDescription[] descs)
        {
            int length = descs.Length;

            PolylineData[] data = new PolylineData[length];
            for (int i = 0; i < length; i++)
            {
                data[i] = DataFromDescription(descs[i]);
            }

            return data;
        }

        private static PolylineData DataFromDescription(PolylineDataDescription desc)
        {
            int length = desc.Points.Length;

            PolylineDataItem[] data = new PolylineDataItem[length];
            for (int i = 0; i < length; i++)
            {
                data[i] = DataItemFromDescription(desc.Points[i]);
            }

            return new PolylineData(data);
        }

        private static PolylineDataItem DataItemFromDescription(PolylineItemDescription desc)
        {
            // Coordinates are cast to float, so values that need more precision are rounded.
            Vector2D point = new Vector2D((float) desc.Point.X, (float) desc.Point.Y);
            Color color = new Color(desc.Color.R, desc.Color.G, desc.Color.B, desc.Color.A);

            return new PolylineDataItem(point, color);
        }

        public static PolylineSheet GetPolylineSheet(Dictionary<string, object> dict)
        {
            // A null dictionary gives a null sheet instead of an exception.
            if (dict != null)
            {
                PolylineSheetDescription desc = JsonDeserializer.Deserialize<PolylineSheetDescription>(dict);
                return new PolylineSheet(PolylineDataArrayFromDescription(desc.Lines));
            }

            return null;
        }
    }

    public class PolylineSheetDescription
    {
        [JsonMember("lines")]
        public PolylineDataDescription[] Lines;
    }

    public class PolylineDataDescription
    {
        [JsonMember("points")]
        public PolylineItemDescription[] Points;
    }

    public class PolylineItemDescription
    {
        [JsonMember("point")]
        public PointDescription Point;

        [JsonMember("color")]
        public ColorDescription Color;

        public PolylineItemDescription()
        {
            // Each color component starts at 255, so the starting color is opaque white.
            Color.R = 255;
            Color.G = 255;
            Color.B = 255;
            Color.A = 255;
        }
    }
}
