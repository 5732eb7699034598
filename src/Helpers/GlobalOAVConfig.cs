/*
 * Keeps one shared settings element in Config, null until FromXml runs and replaced by each call;
 * Suffix and SystemAttribute read attributes of its Suffixes and SystemAttributes children.
 */
using System.Xml;

namespace PuntoExe.Patterns.PXOAV.Helpers
{
	/// <summary>
	/// The pattern's settings in force: suffixes and system attribute names.
	/// </summary>
	public class GlobalOAVConfig
	{
		private XmlElement m_Settings;

		public static GlobalOAVConfig Config { get; private set; }

		public static void FromXml(PXOAVSettings settings)
		{
			Config = new GlobalOAVConfig { m_Settings = settings.ToXmlDocument().DocumentElement };
		}

		public string Suffix(string name, string prefix)
		{
			return prefix + m_Settings["Suffixes"].GetAttribute(name);
		}

		public string SystemAttribute(string name)
		{
			return m_Settings["SystemAttributes"].GetAttribute(name);
		}
	}
}
