/*
 * Carries one locale's string map with the list of languages and a HashSum; all fields start null.
 */
using GarriNix.Attributes;
using System.Collections.Generic;

using GarriNix.Common.Hash;

namespace GarriNix.Common.Localization
{
	public class LocalizationTransferContainer
	{
		public List<string> Languages;
		public string Locale;
		public Dictionary<string, string> Map;

		public HashSum hashSum;

		[Preserve]
		public LocalizationTransferContainer()
		{
		}
	}
}
