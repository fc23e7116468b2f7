/*
 * Carries a fighter's stance-hit and skill component containers.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items.Component.Fight;
using GarriNix.Common.Items.Component.Fight.Base;

namespace GarriNix.FightSystem.Network.Communication
{
	public class SkillStanceComponentsContainer
	{
		public List<FightStanceHitContainer> stanceContainers;
		public List<FightSkillContainer> skillContainers;

		/// <summary>
		/// Starts with empty lists, so neither list is null after default construction.
		/// </summary>
		[Preserve]
		public SkillStanceComponentsContainer()
		{
		 	stanceContainers = new List<FightStanceHitContainer>();
			skillContainers = new List<FightSkillContainer>();
		}

		/// <summary>
		/// Stores the given lists as passed, nulls included.
		/// </summary>
		[Preserve]
		public SkillStanceComponentsContainer(List<FightStanceHitContainer> stanceContainers, List<FightSkillContainer> skillContainers)
		{
			this.stanceContainers = stanceContainers;
			this.skillContainers = skillContainers;
		}
	}
}
