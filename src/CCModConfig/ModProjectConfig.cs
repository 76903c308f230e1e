/*
 * Loads a mod project XML file into a mod name and one Costume per Costume child element of the
 * root, kept in document order.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace CCModConfig
{
	public class Costume
	{
		public string Character { get; set; }
		public string File { get; set; }
	}

	public class ModProjectConfig
	{
		public string Name { get; set; }
		public List<Costume> Costumes { get; } = new List<Costume>();

		public static ModProjectConfig ParseConfig(string path)
		{
			// XDocument.Load throws on malformed XML, such as an unclosed root element.
			XElement root = XDocument.Load(path).Root;
			ModProjectConfig config = new ModProjectConfig();
			// An explicit string cast of a missing attribute gives null rather than throwing.
			config.Name = (string)root.Attribute("Name");
			foreach (XElement costume in root.Elements("Costume"))
			{
				config.Costumes.Add(new Costume { Character = (string)costume.Attribute("Character"), File = (string)costume.Attribute("File") });
			}
			return config;
		}
	}
}
