using System.Xml;

namespace NavigationalAlgorithms
{
    /// <summary>
    /// Writes routes and waypoints to a GPX 1.1 file in the order they are given
    /// </summary>
    public class GPX
    {
        private const string Namespace = "http://www.topografix.com/GPX/1/1";
        private XmlWriter writer;

        /// <summary>
        /// Creates or overwrites the file and opens the gpx element
        /// </summary>
        public void OpenGPX(string fileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            writer = XmlWriter.Create(fileName, settings);
            writer.WriteStartDocument();
            writer.WriteStartElement("gpx", Namespace);
            writer.WriteAttributeString("version", "1.1");
            writer.WriteAttributeString("creator", "Chart_Work_SAR");
        }

        /// <summary>
        /// Opens a route with its name
        /// </summary>
        public void StartRouteGPX(string name)
        {
            writer.WriteStartElement("rte", Namespace);
            writer.WriteElementString("name", Namespace, name);
        }

        /// <summary>
        /// Adds a route point, named only when name is not empty
        /// </summary>
        public void RouteGPX(double lat, double lon, string name)
        {
            StartPoint("rtept", lat, lon);
            if (!string.IsNullOrEmpty(name))
            {
                writer.WriteElementString("name", Namespace, name);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Closes the route
        /// </summary>
        public void EndRouteGPX()
        {
            writer.WriteEndElement();
        }

        /// <summary>
        /// Adds a named waypoint
        /// </summary>
        public void WayPointGPX(double lat, double lon, string name)
        {
            StartPoint("wpt", lat, lon);
            writer.WriteElementString("name", Namespace, name);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Ends the document and closes the file
        /// </summary>
        public void CloseGPX()
        {
            writer.WriteEndDocument();
            writer.Close();
        }

        private void StartPoint(string element, double lat, double lon)
        {
            writer.WriteStartElement(element, Namespace);
            writer.WriteAttributeString("lat", XmlConvert.ToString(lat));
            writer.WriteAttributeString("lon", XmlConvert.ToString(lon));
        }
    }
}
