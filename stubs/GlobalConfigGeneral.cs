// Stand-in for the tools library that the pattern builds on, which can't be had here: it
// only keeps the general settings.
using System.Xml;

namespace PuntoExe.Patterns.PXTools.Helper
{
	public class GlobalConfigGeneral
	{
		public static XmlDocument Settings { get; private set; }

		public static void FromXml(XmlDocument settings)
		{
			Settings = settings;
		}
	}
}
