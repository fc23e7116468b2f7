/*
 * Bundles the selected hero's name with the list of character names in the store, keeping the list
 * reference passed in.
 */
using System.Collections.Generic;

namespace GarriNix.Common.Items
{
	public class UserInfo
	{
		public string nameOfPlayerHero;
		public List<string> nameOfCharactersInStore;

		public UserInfo( string nameOfPlayerHero, List<string> nameOfCharactersInStore )
		{
			this.nameOfPlayerHero = nameOfPlayerHero;
			this.nameOfCharactersInStore = nameOfCharactersInStore;
		}
	}
}
