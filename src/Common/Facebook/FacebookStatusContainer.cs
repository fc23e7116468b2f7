/*
 * Groups a Facebook id, a review flag, Hero previews and Contact entries; every property starts at
 * its default.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Facebook
{
	public class FacebookStatusContainer
	{
		[Preserve]
		public FacebookStatusContainer()
		{
		}

		public string FacebookId { get; set; }

		public bool IsReviewSet { get; set; }

		public Hero[] HeroesPreview { get; set; }

		public Contact[] Contacts { get; set; }
	}
}
