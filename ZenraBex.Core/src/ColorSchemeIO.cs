/*
 * Defines the XML-serializable form of color map settings: a list of named schemes. Each scheme
 * stores its colors and color map entries as strings. ColorMapSettings loads and saves the whole
 * list through one XmlSerializer.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;


namespace ZenraBex
{
    public class ColorScheme
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public int SymbolSize { get; set; }
        [XmlAttribute]
        public string SymbolType { get; set; } 
        [XmlAttribute]
        public string BackgroundColor { get; set; }
        public string[] NegNegColorMap { get; set; }
        public string[] NegPosColorMap { get; set; }
        public string[] PosNegColorMap { get; set; }
        public string[] PosPosColorMap { get; set; }
		public string[] HeatMapColorMap { get; set; }
        
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances while reading.
        /// </summary>
        public ColorScheme() { }

        public ColorScheme(string name, string backgroundColor, int symbolSize, string symbolType)
		{
			Name = name;
			BackgroundColor = backgroundColor;
			SymbolSize = symbolSize;
	        SymbolType = symbolType; 
		}


    }

    public class ColorMapSettings
    {
        public List<ColorScheme> ColorSchemes { get; set; }

        /// <summary>
        /// DTDs are ignored and no external resolver is used. The "as" cast yields null if the
        /// deserialized object is not ColorMapSettings.
        /// </summary>
        public static ColorMapSettings Load(Stream stream)
        {
            XmlSerializer xml = new XmlSerializer(typeof(ColorMapSettings));

            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(stream, settings))
            {
                return xml.Deserialize(reader) as ColorMapSettings;
            }
        }

        /// <summary>
        /// Writes XML straight to the given stream and leaves that stream open.
        /// </summary>
        public void Save(Stream stream)
        {
            XmlSerializer xml = new XmlSerializer(typeof(ColorMapSettings));

            xml.Serialize(stream, this);
        }
    }
}
