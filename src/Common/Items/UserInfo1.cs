using System.Collections.Generic;

namespace GarriNix.Common.Items
{
	/// <summary>
	/// The active hero name and the hero names in the store.
	/// </summary>
	public class UserInfo1
	{
		public string nameOfPlayerHero;
		public List<string> nameOfCharactersInStore;

		public UserInfo1( string nameOfPlayerHero, List<string> nameOfCharactersInStore )
		{
			this.nameOfPlayerHero = nameOfPlayerHero;
			this.nameOfCharactersInStore = nameOfCharactersInStore;
		}
	}
}
