/*
 * Records one effect of a turn from an author to a target. Any of the change fields may be null;
 * FightStats skips results without a statChange.
 */
using GarriNix.Attributes;
using GarriNix.FightSystem.Actions.Result;

namespace GarriNix.FightSystem.Network.AfterFight
{
	public class ResultContainer
	{
		public string author;
		public string target;
		public StatChange statChange;
		public EffectChange effectChange;
		public ItemChange itemChange;
		public ComboChange comboChange;
		public HitBasedEffectsChange hitBasedEffectsChange;

		[Preserve]
		public ResultContainer()
		{

		}

		public override string ToString()
		{
			return $"Result. author:{author}, target:{target}, changed stat:{statChange}, "
				   + $"effect:{effectChange}, item changes:{itemChange} combo changes: {comboChange} hitBasedEffectsChange{hitBasedEffectsChange}";
		}
	}
}
