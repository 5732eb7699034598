using System.Linq;
using Artech.Genexus.Common.Objects;

namespace PuntoExe.Patterns.PXOAV.Helpers
{
	/// <summary>
	/// Builds the parameter lists of the generated rules.
	/// </summary>
	public static class GlobalOAV
	{
		public static string ParmInTrnKeysAsVariables(Transaction transaction)
		{
			return string.Join(", ", transaction.Keys.Select(key => "in: &" + key));
		}

		/// <summary>
		/// Each attribute comes with its own leading comma.
		/// </summary>
		public static string ParmInDefinitionAttributesAsVariables(PXOAVDefinition definition)
		{
			return string.Concat(definition.Attributes.Select(attribute => ", in: &" + attribute));
		}
	}
}
