using System.Xml;
using Artech.Architecture.Common.Objects;

namespace PuntoExe.Patterns.PXOAV
{
	/// <summary>
	/// The settings that a model keeps for the pattern.
	/// </summary>
	public class PXOAVSettings
	{
		private XmlDocument m_Document;

		public static PXOAVSettings Get(KBModel model)
		{
			return new PXOAVSettings { m_Document = model.PatternSettings["PXOAV"] };
		}

		public XmlDocument ToXmlDocument()
		{
			return m_Document;
		}
	}
}
