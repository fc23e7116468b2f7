/*
 * Pairs a Facebook id with a Hero preview array; both start null.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Facebook
{
	public class Contact
	{
		[Preserve]
		public Contact()
		{
		}

		public string FacebookId { get; set; }

		public Hero[] HeroesPreview { get; set; }
	}
}
